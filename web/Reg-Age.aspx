<%@ Page Language="C#" AutoEventWireup="true" Inherits="Reg_Age" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>经纪人注册 - <%= SiteName %></title>
<script type="text/javascript">
function CheckAgentUser(name) {
  var msg = document.getElementById('accmsg');
  if (name == '') { msg.innerHTML = '请输入用户名'; return false; }
  Reg_Age.ValidateUserName(name, function (res) {
    msg.innerHTML = res.value == 1 ? '该用户名已被注册，请换一个' : '该用户名可以使用';
  });
  return true;
}
</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
  <uc1:Header ID="Header1" runat="server" />
  <uc1:LoginUC ID="LoginUC1" runat="server" />
  <h2>经纪人注册</h2>
  <p>用户名：<asp:TextBox ID="tbacc" runat="server" MaxLength="25" /> <span id="accmsg"></span>
    <asp:RequiredFieldValidator ID="rfvacc" runat="server" ControlToValidate="tbacc" ErrorMessage="请输入用户名" Display="Dynamic" /></p>
  <p>密码：<asp:TextBox ID="tbpwd1" runat="server" TextMode="Password" MaxLength="15" />
    <asp:RequiredFieldValidator ID="rfvpwd1" runat="server" ControlToValidate="tbpwd1" ErrorMessage="请输入密码" Display="Dynamic" /></p>
  <p>确认密码：<asp:TextBox ID="tbpwd2" runat="server" TextMode="Password" MaxLength="15" />
    <asp:RequiredFieldValidator ID="rfvpwd2" runat="server" ControlToValidate="tbpwd2" ErrorMessage="请再次输入密码" Display="Dynamic" />
    <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbpwd2" ControlToCompare="tbpwd1" ErrorMessage="两次输入的密码不一致" Display="Dynamic" /></p>
  <p>真实姓名：<asp:TextBox ID="tbrealname" runat="server" MaxLength="10" />
    <asp:RequiredFieldValidator ID="rfvrealname" runat="server" ControlToValidate="tbrealname" ErrorMessage="请输入真实姓名" Display="Dynamic" /></p>
  <p>电话：<asp:TextBox ID="tbtel" runat="server" MaxLength="15" /></p>
  <p>手机：<asp:TextBox ID="tbmobile" runat="server" MaxLength="15" /></p>
  <p>邮箱：<asp:TextBox ID="tbmail" runat="server" MaxLength="25" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="tbmail" ErrorMessage="邮箱格式不正确" Display="Dynamic"
      ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></p>
  <p>公司名称：<asp:TextBox ID="tbcompany" runat="server" MaxLength="50" />
    <asp:RequiredFieldValidator ID="rfvcompany" runat="server" ControlToValidate="tbcompany" ErrorMessage="请输入公司名称" Display="Dynamic" /></p>
  <p>公司地址：<asp:TextBox ID="tbaddress" runat="server" MaxLength="50" /></p>
  <p>所在区域：<asp:DropDownList ID="ddlregion" runat="server" /></p>
  <p>照片：<input type="file" id="File1" runat="server" /> (jpg, gif, png, bmp)</p>
  <p>QQ：<asp:TextBox ID="tbqq" runat="server" MaxLength="20" /></p>
  <p>MSN：<asp:TextBox ID="tbmsn" runat="server" MaxLength="25" /></p>
  <p><asp:Button ID="btnok" runat="server" Text="同意协议并注册" OnClick="btnok_Click" /> <a href="agreement.aspx">用户协议</a></p>
  <p>客服QQ：<%= QQ %></p>
  <uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
