<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_AddUser" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>添加用户</title>
</head>
<body>
<form id="form1" runat="server">
<h3>添加用户</h3>
</form>
</body>
</html>
