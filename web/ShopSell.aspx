<%@ Page Language="C#" AutoEventWireup="true" Inherits="ShopSell" %>
<%@ Register Src="~/UserControl/ShopHeader.ascx" TagName="ShopHeader" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/ShopRight.ascx" TagName="ShopRight" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title><%= PageTitle %></title></head>
<body>
<form id="form2" runat="server">
<uc1:ShopHeader ID="ShopHeader2" runat="server" />
<uc1:ShopRight ID="ShopRight2" runat="server" />
<h3>二手房（<%= SellCounts %>）</h3>
<asp:DataList ID="dlnewsell" runat="server">
<ItemTemplate><%# FilterTitle(Eval("SellID").ToString(), Eval("Title").ToString(), Eval("FCZ").ToString(), Eval("HouseAge").ToString()) %> <%# Eval("RegionName") %> <%# Eval("SellPrice") %>万 <%# Eval("AddDate") %></ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
<uc1:Footer ID="Footer2" runat="server" />
</form>
</body>
</html>
