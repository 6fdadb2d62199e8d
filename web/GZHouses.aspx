<%@ Page Language="C#" AutoEventWireup="true" Inherits="GZHouses" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Searcher_LouPan.ascx" TagName="Searcher_LouPan" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= PageTitle %></title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC1" runat="server" />
<p><a href="Default.aspx">首页</a> &gt; <a href="GZHouses.aspx">新楼盘</a><%= RegName %><%= AreaName %> | <a href="AddHouse.aspx">添加楼盘</a></p>
<uc1:Searcher_LouPan ID="Searcher_LouPan1" runat="server" />
<div>按区域查找楼盘：
<asp:DataList ID="regionList" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <ItemTemplate><a href="<%# FormatUrl.LouPanByRegionID((int)Eval("RegionID")) %>"><%# Eval("RegionName") %></a>(<%# FilterRegionCounts(Eval("RegionID").ToString()) %>) </ItemTemplate>
</asp:DataList>
</div>
<%= ForArea %>
<asp:DataList ID="areaList" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <ItemTemplate><a href="<%# FormatUrl.LouPanByAreaID((int)Eval("AreaID")) %>"><%# Eval("AreaName") %></a>(<%# FilterAreaCounts(Eval("AreaID").ToString()) %>) </ItemTemplate>
</asp:DataList>
<asp:DataList ID="dlselllist" runat="server">
  <ItemTemplate><div class="lp"><a href="<%# FormatUrl.LouPanContentUrl(Eval("LPID").ToString()) %>"><img src="<%# Common.FilterLouPanDefaultPic(Eval("SPic").ToString()) %>" alt="" width="120" /></a>
  <a href="<%# FormatUrl.LouPanContentUrl(Eval("LPID").ToString()) %>"><%# Eval("LPName") %></a>
  [<%# Eval("RegionName") %> <%# Eval("AreaName") %>] <%# Eval("LPAddress") %> 均价：<%# Eval("LPPrice") %>元/㎡ 开发商：<%# Eval("KaiFaShang") %></div></ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
