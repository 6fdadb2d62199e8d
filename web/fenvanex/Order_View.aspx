<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_Order_View" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>订单详情</title></head>
<body>
<form id="form1" runat="server">
<h3>订单详情</h3>
<p>会员：<asp:Label ID="lbluserid" runat="server" /></p>
<p>下单时间：<asp:TextBox ID="tbadddate" runat="server" OnTextChanged="tbadddate_TextChanged" /></p>
<p>金额(元)：<asp:TextBox ID="tbtotalprice" runat="server" /></p>
<p>订单号：<asp:TextBox ID="tbordernumber" runat="server" /></p>
<p>内容：<asp:TextBox ID="tbintro" runat="server" Columns="50" /></p>
<p><asp:CheckBox ID="cbisrecom" runat="server" Text="已支付" /></p>
<p><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" /> <asp:Label ID="lblMsg" runat="server" />
<a href="UserOrders.aspx">返回订单列表</a></p>
</form>
</body>
</html>
