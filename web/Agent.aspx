<%@ Page Language="C#" AutoEventWireup="true" Inherits="Agent" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Searcher_Agent.ascx" TagName="Searcher_Agent" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title><%= PageTitle %></title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:Searcher_Agent ID="Searcher_Agent1" runat="server" />
<p><a href="Agent.aspx">经纪人网店</a><%= RegName %></p>
<div>按区域：
<asp:DataList ID="regionList" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
<ItemTemplate><a href="Agent.aspx?RegionID=<%# Eval("RegionID") %>"><%# Eval("RegionName") %></a>(<%# FilterCounts(Eval("RegionID").ToString()) %>) </ItemTemplate>
</asp:DataList>
</div>
<h2><%= RegName2 %></h2>
<asp:DataList ID="dlagent" runat="server">
<ItemTemplate><a href="ShowAgent.aspx?UserID=<%# Eval("UserID") %>"><%# Eval("RealName") %></a> <%# Eval("Company") %> <%# Eval("RegionName") %> <%# Eval("Address") %></ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
<h3>人气网店</h3>
<asp:DataList ID="dlhot" runat="server">
<ItemTemplate><a href="ShowAgent.aspx?UserID=<%# Eval("UserID") %>"><%# Eval("RealName") %></a> <%# Eval("Company") %> 浏览<%# Eval("Clicked") %>次</ItemTemplate>
</asp:DataList>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
