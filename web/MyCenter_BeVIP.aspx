<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyCenter_BeVIP" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>成为VIP会员</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2>如何成为金牌VIP会员</h2>
<p>请联系本站客服，电话：<%= SiteTel %></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
