<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_Sys" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>系统设置</title>
</head>
<body>
<form id="form1" runat="server">
<h3>系统设置</h3>
<p>客服邮箱：<asp:TextBox ID="tbmail" runat="server"></asp:TextBox></p>
<p>邮箱密码：<asp:TextBox ID="tbpwd" runat="server"></asp:TextBox></p>
<p>SMTP服务器：<asp:TextBox ID="tbsmtp" runat="server"></asp:TextBox></p>
<p>邮件标题：<asp:TextBox ID="tbtitle" runat="server"></asp:TextBox></p>
<p>邮件内容：<asp:TextBox ID="tbcontent" runat="server" TextMode="MultiLine" Rows="6" Columns="60"></asp:TextBox></p>
<p>网站公告：<asp:TextBox ID="tbaffiche" runat="server"></asp:TextBox></p>
<p>公告链接：<asp:TextBox ID="tbafficheulr" runat="server"></asp:TextBox></p>
<p>网址类型：<asp:RadioButtonList ID="rburl" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="0">动态网址</asp:ListItem>
<asp:ListItem Value="1">静态网址</asp:ListItem>
</asp:RadioButtonList></p>
<p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /> <asp:Label ID="Label2" runat="server"></asp:Label></p>
</form>
</body>
</html>
