<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_LPTG_View" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>团购报名详情</title></head>
<body>
<form id="form1" runat="server">
<h2>团购报名详情</h2>
<p>姓名：<asp:TextBox ID="tbname" runat="server" /> 电话：<asp:TextBox ID="tbtel" runat="server" /></p>
<p>户型：<asp:TextBox ID="tbhuxing" runat="server" /> 类型：<asp:TextBox ID="tbleixing" runat="server" /></p>
<p>地址：<asp:TextBox ID="tbaddress" runat="server" /> QQ：<asp:TextBox ID="tbqq" runat="server" /> 邮箱：<asp:TextBox ID="tbmail" runat="server" /></p>
<p>留言：<br /><asp:TextBox ID="tbmsg" runat="server" TextMode="MultiLine" Rows="4" Columns="50" /></p>
<p>报名时间：<asp:TextBox ID="tbdate" runat="server" /> <asp:HyperLink ID="hlid" runat="server" /></p>
<p><asp:Button ID="btnAdd" runat="server" Text="返回列表" OnClick="btnAdd_Click" /></p>
</form>
</body>
</html>
