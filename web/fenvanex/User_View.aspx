<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_User_View" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>会员资料</title></head>
<body>
<form id="form1" runat="server">
  <h2>会员资料</h2>
  <p>会员ID：<asp:Label ID="lbluserid" runat="server" /></p>
  <p>用户名：<asp:TextBox ID="tbloginacc" runat="server" /></p>
  <p>密码：<asp:TextBox ID="tbloginpwd" runat="server" /></p>
  <p>真实姓名：<asp:TextBox ID="tbrealname" runat="server" /></p>
  <p>电话：<asp:TextBox ID="tbtel" runat="server" /></p>
  <p>手机：<asp:TextBox ID="tbmobile" runat="server" /></p>
  <p>邮箱：<asp:TextBox ID="tbemail" runat="server" /></p>
  <p>QQ：<asp:TextBox ID="tbqq" runat="server" /></p>
  <p>MSN：<asp:TextBox ID="tbmsn" runat="server" /></p>
  <p>注册时间：<asp:TextBox ID="tbadddate" runat="server" /></p>
  <p>登录次数：<asp:TextBox ID="tblogincounts" runat="server" /></p>
  <p>上次登录：<asp:TextBox ID="tblastlogindate" runat="server" /></p>
  <p>上次登录IP：<asp:TextBox ID="tblastloginip" runat="server" /></p>
  <p><asp:CheckBox ID="cbisrecom" runat="server" Text="已审核" /></p>
  <p>类型：<asp:DropDownList ID="ddlisagent" runat="server">
      <asp:ListItem Value="0">个人会员</asp:ListItem>
      <asp:ListItem Value="1">经纪人</asp:ListItem>
    </asp:DropDownList></p>
  <p>积分：<asp:TextBox ID="tbagentscore" runat="server" /></p>
  <p><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" />
     <asp:Button ID="btnCancel" runat="server" Text="返回" OnClick="btnCancel_Click" /></p>
  <p><asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
