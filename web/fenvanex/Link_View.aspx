<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_Link_View" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>友情链接</title>
</head>
<body>
<form id="form1" runat="server">
<h3>友情链接</h3>
<p>编号：<asp:Label ID="lbllinkid" runat="server"></asp:Label></p>
<p>网站名称：<asp:TextBox ID="tbname" runat="server"></asp:TextBox>
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbname" ErrorMessage="请输入网站名称"></asp:RequiredFieldValidator></p>
<p>网址：<asp:TextBox ID="tbsiteurl" runat="server"></asp:TextBox>
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbsiteurl" ErrorMessage="请输入网址"></asp:RequiredFieldValidator></p>
<p>排序：<asp:TextBox ID="tbnumber" runat="server" Text="999"></asp:TextBox></p>
<p>添加时间：<asp:TextBox ID="tbDate" runat="server"></asp:TextBox></p>
<p><asp:CheckBox ID="cbisaudited" runat="server" Text="已审核" /></p>
<p><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" />
<asp:Button ID="btnCancel" runat="server" Text="返回" CausesValidation="False" OnClick="btnCancel_Click" />
<asp:Label ID="lblMsg" runat="server"></asp:Label></p>
</form>
</body>
</html>
