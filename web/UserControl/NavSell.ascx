<%@ Control Language="C#" AutoEventWireup="true" Inherits="NavSell" %>
<div>二手房区域：
<asp:DataList ID="dlregion" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <ItemTemplate><a href="<%# FormatUrl.SellListByRegionUrl(Eval("RegionID").ToString()) %>"><%# Eval("RegionName") %></a> </ItemTemplate>
</asp:DataList>
</div>
