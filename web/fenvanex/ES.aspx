<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_ES" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>ES管理</title>
</head>
<body>
<form id="form1" runat="server">
<h3>ES管理</h3>
</form>
</body>
</html>
