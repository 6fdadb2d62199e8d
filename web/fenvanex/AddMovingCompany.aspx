<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_AddMovingCompany" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>添加搬家公司</title>
</head>
<body>
<form id="form1" runat="server">
<h3>添加搬家公司</h3>
</form>
</body>
</html>
