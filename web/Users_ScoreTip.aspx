<%@ Page Language="C#" AutoEventWireup="true" Inherits="Users_ScoreTip" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>积分不足</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2>您的积分不足，不能<%= Tip %></h2>
<p>请<a href="users_order.aspx">充值</a>或联系客服：<%= Tel %> <%= QQ %></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
