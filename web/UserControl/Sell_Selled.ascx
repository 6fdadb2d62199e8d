<%@ Control Language="C#" AutoEventWireup="true" Inherits="Sell_Selled" %>
<div>最新成交二手房：
<asp:DataList ID="dlselled" runat="server">
  <ItemTemplate><a href="<%# FormatUrl.SellContentUrl(Convert.ToInt64(Eval("SellID"))) %>" target="_blank"><%# Eval("Title") %></a> <%# Eval("SellPrice") %>万 <%# FilterUName(Eval("RealName").ToString(), Eval("LoginAcc").ToString()) %></ItemTemplate>
</asp:DataList>
</div>
