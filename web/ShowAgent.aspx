<%@ Page Language="C#" AutoEventWireup="true" Inherits="ShowAgent" %>
<%@ Register Src="~/UserControl/ShopHeader.ascx" TagName="ShopHeader" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/ShopRight.ascx" TagName="ShopRight" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentWT.ascx" TagName="AgentWT" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title><%= PageTitle %></title></head>
<body>
<form id="form1" runat="server">
<uc1:ShopHeader ID="ShopHeader1" runat="server" />
<uc1:ShopRight ID="ShopRight1" runat="server" />
<h3>推荐二手房</h3>
<asp:DataList ID="dlrecomsell" runat="server">
<ItemTemplate><a href="ShowSell.aspx?SellID=<%# Eval("SellID") %>" target="_blank"><%# Eval("Title") %></a> <%# Eval("SellPrice") %>万</ItemTemplate>
</asp:DataList>
<h3>推荐出租房</h3>
<asp:DataList ID="dlrecomrent" runat="server">
<ItemTemplate><a href="showRent.aspx?RentID=<%# Eval("RentID") %>" target="_blank"><%# Eval("Title") %></a> <%# Eval("RentPrice") %>元</ItemTemplate>
</asp:DataList>
<h3>最新二手房</h3>
<asp:DataList ID="dlnewsell" runat="server">
<ItemTemplate><a href="ShowSell.aspx?SellID=<%# Eval("SellID") %>" target="_blank"><%# Eval("Title") %></a> <%# Eval("SellPrice") %>万</ItemTemplate>
</asp:DataList>
<%= MoreES %>
<h3>最新出租房</h3>
<asp:DataList ID="dlnewrent" runat="server">
<ItemTemplate><a href="showRent.aspx?RentID=<%# Eval("RentID") %>" target="_blank"><%# Eval("Title") %></a> <%# Eval("RentPrice") %>元</ItemTemplate>
</asp:DataList>
<%= MoreZF %>
<uc1:AgentWT ID="AgentWT1" runat="server" />
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
