<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_BBS_Settings" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>论坛设置</title></head>
<body>
<form id="form1" runat="server">
  <h3>论坛设置</h3>
  <p><asp:CheckBox ID="cbisaudited" runat="server" Text="贴子需要审核" /></p>
  <p><asp:CheckBox ID="cbislogin" runat="server" Text="登录才能发贴" /></p>
  <p><asp:CheckBox ID="cbisalowuser" runat="server" Text="允许用户创建版块" /></p>
  <p>发一贴得积分：<asp:TextBox ID="tbscoreofonepost" runat="server" Columns="5" /></p>
  <p><asp:CheckBox ID="cbclosebbs" runat="server" Text="关闭论坛" /></p>
  <p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /> <asp:Label ID="Label2" runat="server" /></p>
</form>
</body>
</html>
