<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_pay" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>积分与支付设置</title>
</head>
<body>
<form id="form1" runat="server">
<h3>积分与支付设置</h3>
<p>个人会员可发布信息条数：<asp:TextBox ID="tboninfoscores" runat="server"></asp:TextBox></p>
<p>置顶条数：<asp:TextBox ID="tbtopcounts" runat="server"></asp:TextBox></p>
<p>刷新所需积分：<asp:TextBox ID="tbrefleshscores" runat="server"></asp:TextBox></p>
<p>推荐所需积分：<asp:TextBox ID="tbrecomscores" runat="server"></asp:TextBox></p>
<p>置顶所需积分：<asp:TextBox ID="tbtopscores" runat="server"></asp:TextBox></p>
<p>一元可购积分：<asp:TextBox ID="tbscore" runat="server"></asp:TextBox></p>
<p>推荐店铺所需积分：<asp:TextBox ID="tbrps" runat="server"></asp:TextBox></p>
<p>推荐资讯所需积分：<asp:TextBox ID="tbrecomnewsscores" runat="server"></asp:TextBox></p>
<p>首页推荐出租条数：<asp:TextBox ID="tbrecomrent" runat="server"></asp:TextBox></p>
<p>首页推荐出售条数：<asp:TextBox ID="tbrecomsell" runat="server"></asp:TextBox></p>
<p>首页推荐店铺个数：<asp:TextBox ID="tbrecomagentcounts" runat="server"></asp:TextBox></p>
<p>包月积分：<asp:TextBox ID="tbonemonthscores" runat="server"></asp:TextBox> 价格：<asp:TextBox ID="tbonemonthprice" runat="server"></asp:TextBox></p>
<p>包季积分：<asp:TextBox ID="tbthreemonthscores" runat="server"></asp:TextBox> 价格：<asp:TextBox ID="tbthreemonthprice" runat="server"></asp:TextBox></p>
<p>包半年积分：<asp:TextBox ID="tbhalfyearscores" runat="server"></asp:TextBox> 价格：<asp:TextBox ID="tbhalfyearprice" runat="server"></asp:TextBox></p>
<p>包年积分：<asp:TextBox ID="tboneyearscores" runat="server"></asp:TextBox> 价格：<asp:TextBox ID="tboneyearprice" runat="server"></asp:TextBox></p>
<p><asp:CheckBox ID="cbisuse" runat="server" Text="启用支付宝" /></p>
<p>支付宝合作者ID：<asp:TextBox ID="tbpartnerid" runat="server"></asp:TextBox></p>
<p>支付宝账号：<asp:TextBox ID="tbalipayemail" runat="server"></asp:TextBox></p>
<p>支付宝安全校验码：<asp:TextBox ID="tbsafekey" runat="server"></asp:TextBox></p>
<p><asp:Button ID="btnok" runat="server" Text="保存" OnClick="btnok_Click" /> <asp:Label ID="Label2" runat="server"></asp:Label></p>
</form>
</body>
</html>
