<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyCenter_EditorUserInfo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改个人资料</title></head>
<body>
<form id="form1" runat="server">
  <h2>修改个人资料</h2>
  <p><%= UserType %></p>
  <p>用户名：<asp:TextBox ID="tbacc" runat="server" ReadOnly="true" /></p>
  <p>真实姓名：<asp:TextBox ID="tbrealname" runat="server" />
    <asp:RequiredFieldValidator ID="rfvname" runat="server" ControlToValidate="tbrealname" ErrorMessage="请输入真实姓名" /></p>
  <p>电话：<asp:TextBox ID="tbtel" runat="server" /></p>
  <p>手机：<asp:TextBox ID="tbmobile" runat="server" /></p>
  <p>邮箱：<asp:TextBox ID="tbmail" runat="server" />
    <asp:RegularExpressionValidator ID="revmail" runat="server" ControlToValidate="tbmail" ErrorMessage="邮箱格式不正确"
      ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></p>
  <p>QQ：<asp:TextBox ID="tbqq" runat="server" /></p>
  <p>MSN：<asp:TextBox ID="tbmsn" runat="server" /></p>
  <p>登录密码：<asp:TextBox ID="tboldpwd" runat="server" TextMode="Password" />
    <asp:RequiredFieldValidator ID="rfvpwd" runat="server" ControlToValidate="tboldpwd" ErrorMessage="请输入密码以确认修改" /></p>
  <p><asp:Button ID="btnOK" runat="server" Text="保存" OnClick="btnOK_Click" /></p>
  <p><%= Tip %></p>
  <p><a href="UserCenter.aspx">返回会员中心</a></p>
</form>
</body>
</html>
