<%@ Page Language="C#" AutoEventWireup="true" Inherits="AddLink" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>申请友情链接</title>
</head>
<body>
<form id="form1" runat="server">
<h3>申请友情链接</h3>
<p>欢迎与本站交换友情链接，请先在贵站做好本站的链接，然后<a href="Friend-Links.aspx">点击此处提交申请</a>，我们审核后即会显示。</p>
</form>
</body>
</html>
