<%@ Page Language="C#" AutoEventWireup="true" Inherits="RentList" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Search_Rent.ascx" TagName="Search_Rent" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/NavRent.ascx" TagName="NavRent" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title><%= PageTitle %></title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC2" runat="server" />
<uc1:NavRent ID="NavRent1" runat="server" />
<uc1:Search_Rent ID="Search_Rent1" runat="server" />
<p><a href="RentList.aspx">出租房</a><%= RegName %><%= AreaName %><%= Sub %></p>
<p>区域：<asp:DataList ID="regionList" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><ItemTemplate><a href="RentList.aspx?RegionID=<%# Eval("RegionID") %>"><%# Eval("RegionName") %></a> </ItemTemplate></asp:DataList></p>
<p>商圈：<asp:DataList ID="areaList" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><ItemTemplate><a href="RentList.aspx?AreaID=<%# Eval("AreaID") %>"><%# Eval("AreaName") %></a> </ItemTemplate></asp:DataList></p>
<p>类型：<a href="<%= XiaoQu %>">小区住宅</a> <a href="<%= MinFang %>">民房/宿舍楼</a> <a href="<%= GaoCheng %>">高层住宅</a> <a href="<%= XieZi %>">写字楼</a> <a href="<%= ShangPin %>">商品楼</a> <a href="<%= CangKu %>">仓库</a> <a href="<%= ChangFang %>">厂房</a> <a href="<%= ShangPu %>">商铺</a> <a href="<%= GongYu %>">公寓</a> <a href="<%= BeiXu %>">别墅</a></p>
<p>户型：<a href="<%= Single %>">单间</a> <a href="<%= One %>">一房</a> <a href="<%= Two %>">二房</a> <a href="<%= Three %>">三房</a> <a href="<%= Four %>">四房</a> <a href="<%= Five %>">五房</a> <a href="<%= FuShi %>">复式</a> <a href="<%= Under %>">地下室</a> <a href="<%= Oth %>">其它户型</a></p>
<p>租金：<a href="<%= SW %>">500元以下</a> <a href="<%= WS %>">500-1000元</a> <a href="<%= BS %>">1000-1500元</a> <a href="<%= YES %>">1500-2000元</a> <a href="<%= EBW %>">2000-2500元</a> <a href="<%= YH %>">2500-3000元</a> <a href="<%= SQ %>">3000元以上</a></p>
<p>方式：<a href="<%= ZZ %>">整租</a> <a href="<%= RZ %>">日租</a> <a href="<%= DZ %>">短租</a> | <a href="RentList.aspx?source=p">个人房源</a> <a href="RentList.aspx?source=a">经纪人房源</a> | <a href="RentList.aspx?action=today">今日房源</a></p>
<h3>置顶房源</h3>
<asp:DataList ID="dltoplist" runat="server"><ItemTemplate><a href="showRent.aspx?RentID=<%# Eval("RentID") %>"><%# Eval("Title") %></a> <%# Eval("RentPrice") %>元<%# Eval("RentUnit") %></ItemTemplate></asp:DataList>
<h3>出租房源</h3>
<asp:DataList ID="dlselllist" runat="server">
<ItemTemplate>
<div class="rent"><%# Common.FilterIco(Eval("SPic").ToString()) %><a href="showRent.aspx?RentID=<%# Eval("RentID") %>"><%# Eval("Title") %></a>
 [<%# Eval("RegionName") %> <%# Eval("AreaName") %>] <%# Eval("QuarterName") %> <%# Eval("LeiXing") %> <%# Eval("HuXing") %> <%# Eval("RentType") %>
 <%# Common.FilterRentPrice(Eval("RentPrice").ToString(), Eval("RentUnit").ToString()) %> <%# Common.FilterIsHired(Eval("IsHired").ToString()) %>
 联系：<%# Eval("RealName") %> <%# FilterTel(Eval("Tel").ToString(), Eval("Mobile").ToString()) %> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %></div>
</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
<uc1:Footer ID="Footer2" runat="server" />
</form>
</body>
</html>
