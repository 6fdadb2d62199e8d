<%@ Page Language="C#" AutoEventWireup="true" Inherits="Users_Order" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>积分充值</title></head>
<body>
<form id="form1" runat="server">
<h2>积分充值</h2>
<p style="color:red"><%= Tips %></p>
<p>购买积分：<asp:TextBox ID="tbscore" runat="server" Columns="8" /> 个
<asp:Button ID="btnbuyscore" runat="server" Text="购买积分" OnClick="btnbuyscore_Click" /></p>
<h3>包月套餐</h3>
<asp:RadioButtonList ID="RadioButtonList1" runat="server" />
<p><asp:Button ID="btnbaoyue" runat="server" Text="购买套餐" OnClick="btnbaoyue_Click" /></p>
<p><a href="MyOrders.aspx">我的订单</a> | 客服电话：<%= Tel %> <%= QQ %></p>
</form>
</body>
</html>
