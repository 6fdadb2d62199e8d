<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_ShowAd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>广告详情</title></head>
<body>
<form id="form1" runat="server">
<h3>广告详情</h3>
<p>编号：<asp:Label ID="lblnumber" runat="server" /> 页面：<asp:Label ID="lblpage" runat="server" /> 位置：<asp:Label ID="lblposition" runat="server" /></p>
<p>广告主：<asp:TextBox ID="tbaduser" runat="server" /> 电话：<asp:TextBox ID="tbphone" runat="server" /></p>
<p>添加时间：<asp:TextBox ID="TextBox1" runat="server" /> 到期：<asp:TextBox ID="tbenddate" runat="server" /></p>
<p>广告文字：<asp:TextBox ID="tbadtext" runat="server" TextMode="MultiLine" /></p>
<p>图片：<asp:HyperLink ID="HyperLink1" runat="server" /><br /><asp:Image ID="Image1" runat="server" /></p>
<p>链接：<asp:HyperLink ID="HyperLink2" runat="server" /> 点击次数：<asp:TextBox ID="TextBox2" runat="server" Columns="6" /></p>
<p><asp:CheckBox ID="CheckBox1" runat="server" Text="已付款" /> <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
<a href="AD_View.aspx">返回广告列表</a></p>
</form>
</body>
</html>
