<%@ Page Language="C#" AutoEventWireup="true" Inherits="AboutUs" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>关于我们</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2>关于<%= SiteName %></h2>
<div><%= aboutus %></div>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
