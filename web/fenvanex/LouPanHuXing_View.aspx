<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_LouPanHuXing_View" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>户型图详情</title></head>
<body>
<form id="form1" runat="server">
<h2>户型图详情</h2>
<p><asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></p>
<p>编号：<asp:Label ID="lblxhid" runat="server" /> 楼盘ID：<asp:TextBox ID="tblpid" runat="server" /></p>
<p>小图：<asp:TextBox ID="tbspic" runat="server" Columns="60" /></p>
<p>大图：<asp:TextBox ID="tbbpic" runat="server" Columns="60" /></p>
<p>上传人：<asp:TextBox ID="tbuploader" runat="server" /> 用户ID：<asp:HyperLink ID="hluserid" runat="server" /> IP：<asp:TextBox ID="tbip" runat="server" /> 上传时间：<asp:TextBox ID="tbDate" runat="server" /></p>
<p><asp:Button ID="btnAdd" runat="server" Text="更新" OnClick="btnAdd_Click" /> <a href="LouPanHuXing.aspx">返回列表</a></p>
</form>
</body>
</html>
