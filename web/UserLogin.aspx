<%@ Page Language="C#" AutoEventWireup="true" Inherits="UserLogin" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>会员登录</title></head>
<body>
<form id="form1" runat="server">
  <h2>会员登录</h2>
  <p>用户名：<asp:TextBox ID="tbacc" runat="server" />
    <asp:RequiredFieldValidator ID="rfvacc" runat="server" ControlToValidate="tbacc" ErrorMessage="请输入用户名" /></p>
  <p>密　码：<asp:TextBox ID="tbpwd" runat="server" TextMode="Password" />
    <asp:RequiredFieldValidator ID="rfvpwd" runat="server" ControlToValidate="tbpwd" ErrorMessage="请输入密码" /></p>
  <p><asp:ImageButton ID="btnlogin" runat="server" ImageUrl="images/login.gif" AlternateText="登录" OnClick="btnlogin_Click" /></p>
  <p><a href="Register.aspx">免费注册</a> <a href="GetUserPwd.aspx">忘记密码？</a></p>
</form>
</body>
</html>
