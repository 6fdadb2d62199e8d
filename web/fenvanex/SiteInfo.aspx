<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_SiteInfo" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>网站信息</title>
</head>
<body>
<form id="form1" runat="server">
<h3>网站信息</h3>
<p>网站名称：<asp:TextBox ID="tbsiteName" runat="server"></asp:TextBox></p>
<p>网站网址：<asp:TextBox ID="tbUrl" runat="server"></asp:TextBox></p>
<p>网站Logo：<asp:TextBox ID="tblogo" runat="server"></asp:TextBox></p>
<p>客服QQ：<asp:TextBox ID="tbqq" runat="server"></asp:TextBox></p>
<p>联系邮箱：<asp:TextBox ID="tbemail" runat="server"></asp:TextBox></p>
<p>联系电话：<asp:TextBox ID="tbphone" runat="server"></asp:TextBox></p>
<p>联系人：<asp:TextBox ID="tbmanager" runat="server"></asp:TextBox></p>
<p>备案号：<asp:TextBox ID="tbbeian" runat="server"></asp:TextBox></p>
<p>版权信息：<asp:TextBox ID="tbrights" runat="server"></asp:TextBox></p>
<p>QQ群：<asp:TextBox ID="tbqqbroup" runat="server"></asp:TextBox></p>
<p>关于我们：<asp:TextBox ID="tbaboutus" runat="server" TextMode="MultiLine" Rows="5" Columns="60"></asp:TextBox></p>
<p>联系我们：<asp:TextBox ID="tbcontactus" runat="server" TextMode="MultiLine" Rows="5" Columns="60"></asp:TextBox></p>
<p>广告服务：<asp:TextBox ID="tbad" runat="server" TextMode="MultiLine" Rows="5" Columns="60"></asp:TextBox></p>
<p><asp:Button ID="btnok" runat="server" Text="保存" OnClick="btnok_Click" />
<asp:Button ID="btnclear" runat="server" Text="清空" OnClick="btnclear_Click" />
<asp:Label ID="Label2" runat="server"></asp:Label></p>
</form>
</body>
</html>
