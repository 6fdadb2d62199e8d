<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_top" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>后台管理</title>
</head>
<body>
<form id="form1" runat="server">
欢迎您，<%= Welcome %>
<a href="right.aspx" target="main">后台首页</a>
<a href="UpdatePP.aspx" target="main">修改密码</a>
<asp:LinkButton ID="hlout" runat="server" OnClick="hlout_Click">退出</asp:LinkButton>
</form>
</body>
</html>
