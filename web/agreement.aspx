<%@ Page Language="C#" AutoEventWireup="true" Inherits="agreement" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>用户协议</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2><%= SiteName %>用户协议</h2>
<p>欢迎使用<%= SiteName %>（<%= SiteUrl %>）。用户发布的房源信息须真实有效，不得发布违法信息；本站有权删除违规信息。</p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
