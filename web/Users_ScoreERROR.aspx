<%@ Page Language="C#" AutoEventWireup="true" Inherits="Users_ScoreERROR" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>发布数量已满</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2>您发布的信息数量已达到上限</h2>
<p>请联系本站：<%= Tel %> <%= QQ %></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
