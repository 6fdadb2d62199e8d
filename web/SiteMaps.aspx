<%@ Page Language="C#" AutoEventWireup="true" Inherits="SiteMap" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>网站地图</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2><%= SiteName %>网站地图</h2>
<h3>出租房</h3><asp:DataList ID="dlzfregionlist" runat="server" RepeatDirection="Horizontal"><ItemTemplate><a href="RentList.aspx?RegionID=<%# Eval("RegionID") %>"><%# Eval("RegionName") %></a></ItemTemplate></asp:DataList>
<h3>二手房</h3><asp:DataList ID="dlsellregionlist" runat="server" RepeatDirection="Horizontal"><ItemTemplate><a href="SellList.aspx?RegionID=<%# Eval("RegionID") %>"><%# Eval("RegionName") %></a></ItemTemplate></asp:DataList>
<h3>经纪人</h3><asp:DataList ID="dlagentregionlist" runat="server" RepeatDirection="Horizontal"><ItemTemplate><a href="Agent.aspx?RegionID=<%# Eval("RegionID") %>"><%# Eval("RegionName") %></a></ItemTemplate></asp:DataList>
<h3>新楼盘</h3><asp:DataList ID="dllpregionlist" runat="server" RepeatDirection="Horizontal"><ItemTemplate><a href="GZHouses.aspx?RegionID=<%# Eval("RegionID") %>"><%# Eval("RegionName") %></a></ItemTemplate></asp:DataList>
<h3>专家答疑</h3><asp:DataList ID="dlaskclass" runat="server" RepeatDirection="Horizontal"><ItemTemplate><a href="AskList.aspx?Cid=<%# Eval("ClassID") %>"><%# Eval("ClassName") %></a></ItemTemplate></asp:DataList>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
