<%@ Page Language="C#" AutoEventWireup="true" Inherits="ShopRent" %>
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
<h3>出租房（<%= RentCounts %>）</h3>
<asp:DataList ID="dlnewrent" runat="server">
<ItemTemplate><a href="showRent.aspx?RentID=<%# Eval("RentID") %>" target="_blank"><%# Eval("Title") %></a> <%# Eval("RegionName") %> <%# Eval("HuXing") %> <%# Eval("RentPrice") %>元 <%# Eval("AddDate") %></ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
<uc1:Footer ID="Footer2" runat="server" />
</form>
</body>
</html>
