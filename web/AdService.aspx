<%@ Page Language="C#" AutoEventWireup="true" Inherits="AdService" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>广告服务</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2><%= SiteName %>广告服务</h2>
<div><%= ad %></div>
<p><a href="Advertising/Default.aspx">查看广告位</a></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
