<%@ Page Language="C#" AutoEventWireup="true" Inherits="UserCenter_Help" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>会员中心帮助</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2>会员中心帮助</h2>
<p>发布论坛帖子每帖可得 <%= GetScoreOfOnePost() %> 积分。</p>
<p>客服电话：<%= SiteTel %> <%= QQ %></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
