<%@ Page Language="C#" AutoEventWireup="true" Inherits="userfeedback" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>留言反馈 - <%= SiteName %></title>
</head>
<body>
<form id="form1" runat="server">
<h3>给<%= SiteName %>留言</h3>
<p>您的邮箱：<asp:TextBox ID="tbmail" runat="server"></asp:TextBox></p>
<p>留言内容：<asp:TextBox ID="tbcontent" runat="server" TextMode="MultiLine" Rows="8" Columns="60"></asp:TextBox></p>
<p><asp:Button ID="btnAddlink" runat="server" Text="提交" OnClick="btnAddlink_Click" />
<asp:Label ID="Label1" runat="server"></asp:Label></p>
</form>
</body>
</html>
