<%@ Control Language="C#" AutoEventWireup="true" Inherits="Loging" %>
<div>
  用户名：<asp:TextBox ID="tbname" runat="server" />
  密码：<asp:TextBox ID="tbpwd" runat="server" TextMode="Password" />
  <asp:ImageButton ID="btnlogin" runat="server" ImageUrl="~/images/login.gif" AlternateText="登录" OnClick="btnlogin_Click" CausesValidation="false" />
  <a href="Register.aspx">注册</a> <a href="GetUserPwd.aspx">忘记密码</a>
</div>
