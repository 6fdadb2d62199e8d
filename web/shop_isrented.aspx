<%@ Page Language="C#" AutoEventWireup="true" Inherits="shop_isrented" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title>设置成交状态</title></head>
<body>
<form id="form1" runat="server">
<h2>设置成交状态</h2>
<p>信息：<%= Titles %></p>
<p style="color:red"><%= Tip %></p>
<asp:Label ID="Label1" runat="server" Visible="false" />
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click" />
<p><a href="MyRents.aspx">返回我的出租房</a></p>
</form>
</body>
</html>
