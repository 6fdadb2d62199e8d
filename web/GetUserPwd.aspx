<%@ Page Language="C#" AutoEventWireup="true" Inherits="GetUserPwd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>找回密码</title></head>
<body>
<form id="form1" runat="server">
  <h2>找回密码</h2>
  <p>请输入注册时填写的邮箱，您的账号和密码将发送到该邮箱。</p>
  <p>邮箱：<asp:TextBox ID="tbacc" runat="server" />
    <asp:RequiredFieldValidator ID="rfvmail" runat="server" ControlToValidate="tbacc" ErrorMessage="请输入邮箱" Display="Dynamic" />
    <asp:RegularExpressionValidator ID="revmail" runat="server" ControlToValidate="tbacc" ErrorMessage="邮箱格式不正确" Display="Dynamic"
      ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></p>
  <p><asp:Button ID="btnok" runat="server" Text="发送密码" OnClick="btnGet_Click" /></p>
  <p><%= Tips %></p>
  <p><a href="UserLogin.aspx">会员登录</a></p>
</form>
</body>
</html>
