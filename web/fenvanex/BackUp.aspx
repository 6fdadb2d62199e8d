<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_BackUp" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>数据备份</title>
</head>
<body>
<form id="form1" runat="server">
<h3>数据备份</h3>
<p><asp:Button ID="Button1" runat="server" Text="备份数据" OnClick="Button1_Click" />
<asp:Button ID="btnRestore" runat="server" Text="恢复数据" OnClick="btnRestore_Click" /></p>
</form>
</body>
</html>
