<%@ Page Language="C#" AutoEventWireup="true" Inherits="qqgroup" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>QQ群</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2><%= SiteName %> QQ群</h2>
<div><%= qq %></div>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
