<%@ Control Language="C#" AutoEventWireup="true" Inherits="Shops_Deal" %>
<div>出租成交最多的网店：
<asp:DataList ID="dlrent" runat="server">
<ItemTemplate><%# FilterUName(Eval("RealName").ToString(), Eval("LoginAcc").ToString()) %> <%# FilterRegionName(Eval("ShopID").ToString()) %> 成交<%# Eval("Counts") %>套</ItemTemplate>
</asp:DataList>
二手房成交最多的网店：
<asp:DataList ID="dlselled" runat="server">
<ItemTemplate><%# FilterUName(Eval("RealName").ToString(), Eval("LoginAcc").ToString()) %> <%# FilterRegionName(Eval("ShopID").ToString()) %> 成交<%# Eval("Counts") %>套</ItemTemplate>
</asp:DataList>
</div>
