<%@ Page Language="C#" AutoEventWireup="true" Inherits="ShowHouse" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Searcher_LouPan.ascx" TagName="Searcher_LouPan" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/UserComments.ascx" TagName="UserComments" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/RelateLouPanNews.ascx" TagName="RelateLouPanNews" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= PageTitle %></title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC1" runat="server" />
<p><a href="Default.aspx">首页</a> &gt; <a href="GZHouses.aspx">新楼盘</a> &gt; <%= RegName %> &gt; <%= AreaName %> &gt; <%= LPName %></p>
<uc1:Searcher_LouPan ID="Searcher_LouPan1" runat="server" />
<h2><%= LPName %></h2>
<p><a href="<%= BPic %>"><img src="<%= SPic %>" alt="" width="300" /></a></p>
<table>
<tr><td>区域：</td><td><%= RegName2 %> <%= AreaName2 %></td><td>浏览：</td><td><%= Clicked %>次</td></tr>
<tr><td>地址：</td><td><%= LPAddress %></td><td>参考均价：</td><td><%= LPPrice %></td></tr>
<tr><td>开发商：</td><td><%= KFS %></td><td>类型：</td><td><%= LouPanType %></td></tr>
<tr><td>开盘日期：</td><td><%= KaiPanDate %></td><td>交房日期：</td><td><%= JiaoFangDate %></td></tr>
<tr><td>工程进度：</td><td><%= JinDu %></td><td>可售套数：</td><td><%= KeShou %></td></tr>
<tr><td>占地面积：</td><td><%= AllSize %></td><td>总套数：</td><td><%= AllCounts %></td></tr>
<tr><td>容积率：</td><td><%= RongJi %></td><td>绿化率：</td><td><%= LuHua %></td></tr>
<tr><td>车位：</td><td><%= CheWei %></td><td>物业公司：</td><td><%= WuYe %></td></tr>
<tr><td>管理费：</td><td><%= GuangLiFei %></td><td>售楼电话：</td><td><%= ShouLouTel %></td></tr>
<tr><td>售楼地址：</td><td colspan="3"><%= ShouLouAddress %></td></tr>
<tr><td>学校：</td><td colspan="3"><%= Schools %></td></tr>
<tr><td>地铁：</td><td colspan="3"><%= DiTei %></td></tr>
<tr><td>公交：</td><td colspan="3"><%= Bus %></td></tr>
<tr><td>购物：</td><td colspan="3"><%= Shopping %></td></tr>
<tr><td>医院：</td><td colspan="3"><%= Hospital %></td></tr>
</table>
<p><a href="<%= MapUrl %>">电子地图</a> | <a href="<%= VideoUrl %>">楼盘视频</a> | <a href="<%= BBSUrl %>">业主论坛</a> | <a href="<%= UploadPicUrl %>">上传楼盘图片</a></p>
<h3>楼盘简介</h3>
<div><%= LPIntro %></div>
<h3>楼盘图片</h3>
<asp:DataList ID="dlpic" runat="server" RepeatDirection="Horizontal" RepeatColumns="4">
  <ItemTemplate><a href="<%# Eval("BPic") %>"><img src="<%# Eval("SPic") %>" alt="" width="150" /></a></ItemTemplate>
</asp:DataList>
<h3>户型图</h3>
<asp:DataList ID="dlhx" runat="server" RepeatDirection="Horizontal" RepeatColumns="4">
  <ItemTemplate><a href="<%# Eval("HXBPic") %>"><img src="<%# Eval("HXSPic") %>" alt="" width="150" /></a></ItemTemplate>
</asp:DataList>
<h3>网上售楼处（团购报名）</h3>
<p><%= TGCOUNTS %></p>
<p>姓名：<asp:TextBox ID="tbname" runat="server" MaxLength="20" /> 电话：<asp:TextBox ID="tbtel" runat="server" MaxLength="50" /></p>
<p>邮箱：<asp:TextBox ID="tbemail" runat="server" MaxLength="50" /> QQ：<asp:TextBox ID="tbqq" runat="server" MaxLength="20" /></p>
<p>意向户型：<asp:TextBox ID="tbhuxing" runat="server" MaxLength="50" /> 地址：<asp:TextBox ID="tbaddress" runat="server" MaxLength="100" /></p>
<p><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <asp:ListItem Value="kft" Selected="True">看房团</asp:ListItem><asp:ListItem Value="gft">购房团</asp:ListItem><asp:ListItem Value="lx">和我联系</asp:ListItem><asp:ListItem Value="jls">寄楼书</asp:ListItem>
</asp:RadioButtonList></p>
<p>留言：<br /><asp:TextBox ID="tbmsg" runat="server" TextMode="MultiLine" Rows="3" Columns="50" /></p>
<p><asp:Button ID="btnok" runat="server" Text="提交报名" CausesValidation="false" OnClick="btnok_Click" /></p>
<uc1:UserComments ID="UserComments1" runat="server" />
<uc1:RelateLouPanNews ID="RelateLouPanNews1" runat="server" />
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
