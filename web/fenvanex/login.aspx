<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_testll" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8">
<title>后台登陆</title>
</head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="lblsitename" runat="server" Text="后台登陆"></asp:Label></h3>
<p>用户名：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></p>
<p>密　码：<asp:TextBox ID="TextBox2" runat="server" TextMode="Password"></asp:TextBox></p>
<p><asp:Button ID="btnok" runat="server" Text="登陆" OnClick="btnok_Click" />
<asp:Button ID="btncancel" runat="server" Text="重填" OnClick="btncancel_Click" /></p>
</form>
</body>
</html>
