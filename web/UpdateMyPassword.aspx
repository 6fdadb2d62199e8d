<%@ Page Language="C#" AutoEventWireup="true" Inherits="UpdateMyPassword" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改登录密码</title></head>
<body>
<form id="form1" runat="server">
  <uc1:Header ID="Header1" runat="server" />
  <uc1:LoginUC ID="LoginUC1" runat="server" />
  <uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
  <h2>修改登录密码</h2>
  <p>用户名：<asp:TextBox ID="tbacc" runat="server" ReadOnly="true" /></p>
  <p>原密码：<asp:TextBox ID="tboldpwd" runat="server" TextMode="Password" />
    <asp:RequiredFieldValidator ID="rfvold" runat="server" ControlToValidate="tboldpwd" ErrorMessage="请输入原密码" Display="Dynamic" /></p>
  <p>新密码：<asp:TextBox ID="tbnewpwd1" runat="server" TextMode="Password" MaxLength="15" />
    <asp:RequiredFieldValidator ID="rfvnew1" runat="server" ControlToValidate="tbnewpwd1" ErrorMessage="请输入新密码" Display="Dynamic" /></p>
  <p>确认新密码：<asp:TextBox ID="tbnewpwd2" runat="server" TextMode="Password" MaxLength="15" />
    <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbnewpwd2" ControlToCompare="tbnewpwd1" ErrorMessage="两次输入的新密码不一致" Display="Dynamic" /></p>
  <p><asp:Button ID="btnOK" runat="server" Text="修改密码" OnClick="btnOK_Click" /></p>
  <p><%= Tip %></p>
  <uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
