<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_ESComm" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>ES评论</title>
</head>
<body>
<form id="form1" runat="server">
<h3>ES评论</h3>
</form>
</body>
</html>
