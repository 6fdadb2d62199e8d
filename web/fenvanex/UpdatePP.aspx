<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_UpdatePP" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>修改密码</title>
</head>
<body>
<form id="form1" runat="server">
<h3>修改密码</h3>
<p>管理员：<asp:TextBox ID="tbName" runat="server"></asp:TextBox></p>
<p>原密码：<asp:TextBox ID="tbOld" runat="server" TextMode="Password"></asp:TextBox>
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbOld" ErrorMessage="请输入原密码"></asp:RequiredFieldValidator></p>
<p>新密码：<asp:TextBox ID="tbNew1" runat="server" TextMode="Password"></asp:TextBox>
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbNew1" ErrorMessage="请输入新密码"></asp:RequiredFieldValidator></p>
<p>确认新密码：<asp:TextBox ID="tbPwd2" runat="server" TextMode="Password"></asp:TextBox>
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbPwd2" ControlToCompare="tbNew1" ErrorMessage="两次密码不一致"></asp:CompareValidator></p>
<p><asp:Button ID="btnOK" runat="server" Text="修改" OnClick="btnOK_Click" /> <asp:Label ID="Label2" runat="server"></asp:Label></p>
</form>
</body>
</html>
