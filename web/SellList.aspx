<%@ Page Language="C#" AutoEventWireup="true" Inherits="SellList" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Searcher_Sell.ascx" TagName="Searcher_Sell" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= PageTitle %> 二手房</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC1" runat="server" />
<p><a href="Default.aspx">首页</a> &gt; <a href="SellList.aspx">二手房</a><%= RegName %><%= AreaName %><%= Sub %> | <a href="AddSell.aspx">发布二手房</a></p>
<uc1:Searcher_Sell ID="Searcher_Sell1" runat="server" />
<div>区域：
<asp:DataList ID="regionList" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <ItemTemplate><a href="SellList.aspx?RegionID=<%# Eval("RegionID") %>"><%# Eval("RegionName") %></a> </ItemTemplate>
</asp:DataList>
</div>
<div>地段：
<asp:DataList ID="areaList" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <ItemTemplate><a href="SellList.aspx?AreaID=<%# Eval("AreaID") %>"><%# Eval("AreaName") %></a> </ItemTemplate>
</asp:DataList>
</div>
<div>类型：<a href="<%= XiaoQu %>">小区楼</a> <a href="<%= MinFang %>">民房/宿舍楼</a> <a href="<%= GaoCheng %>">高层住宅</a> <a href="<%= XieZi %>">写字楼</a> <a href="<%= ShangPin %>">商品楼</a> <a href="<%= CangKu %>">仓库</a> <a href="<%= ChangFang %>">厂房</a> <a href="<%= ShangPu %>">商铺</a> <a href="<%= GongYu %>">公寓</a> <a href="<%= BeiXu %>">别墅</a></div>
<div>户型：<a href="<%= Single %>">单间</a> <a href="<%= One %>">一房</a> <a href="<%= Two %>">二房</a> <a href="<%= Three %>">三房</a> <a href="<%= Four %>">四房</a> <a href="<%= Five %>">五房</a> <a href="<%= FuShi %>">复式</a> <a href="<%= Under %>">地下室</a> <a href="<%= Oth %>">其它户型</a></div>
<div>价格：<a href="<%= SW %>">35万以下</a> <a href="<%= WS %>">35-50万</a> <a href="<%= BS %>">50-80万</a> <a href="<%= YES %>">80-120万</a> <a href="<%= EBW %>">120-200万</a> <a href="<%= YH %>">200万以上</a></div>
<div>来源：<a href="SellList.aspx?type=person">个人房源</a> <a href="SellList.aspx?type=agent">中介房源</a> <a href="SellList.aspx?action=today">今日房源</a></div>
<h3>置顶房源</h3>
<asp:DataList ID="dltoplist" runat="server">
  <ItemTemplate><%# FilterTitle(Eval("SellID").ToString(), Eval("Title").ToString(), Eval("FCZ").ToString(), Eval("HouseAge").ToString()) %> <%# Eval("SellPrice") %>万</ItemTemplate>
</asp:DataList>
<h3>二手房列表</h3>
<asp:DataList ID="dlselllist" runat="server">
  <ItemTemplate>
    <%# FilterTitle(Eval("SellID").ToString(), Eval("Title").ToString(), Eval("FCZ").ToString(), Eval("HouseAge").ToString()) %>
    | <%# Eval("RegionName") %> <%# Eval("AreaName") %> | <%# Eval("QuarterName") %> | <%# Eval("LeiXing") %> | <%# Eval("HuXing") %>
    | <%# Eval("HouseSize") %>平米 | <%# Eval("SellPrice") %>万 | <%# Eval("AddDate", "{0:yyyy-MM-dd}") %>
  </ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
