<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_logout" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>退出</title>
</head>
<body>
<form id="form1" runat="server">
正在退出...
</form>
</body>
</html>
