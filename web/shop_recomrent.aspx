<%@ Page Language="C#" AutoEventWireup="true" Inherits="shop_recomrent" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title>网店首页推荐</title></head>
<body>
<form id="form1" runat="server">
<p><%= Titles %></p>
<asp:Label ID="Label1" runat="server" Visible="false" />
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click" />
<p style="color:red"><%= Tip %></p>
</form>
</body>
</html>
