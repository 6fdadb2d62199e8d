<%@ Control Language="C#" AutoEventWireup="true" Inherits="BBS_BBSTop" %>
<asp:DataList ID="dltop" runat="server">
  <HeaderTemplate><b>置顶贴子</b></HeaderTemplate>
  <ItemTemplate>
    [置顶] <a href='<%# FormatUrl.BBSContentUrl(Eval("Bid").ToString()) %>'><%# Eval("Title") %></a>
    作者：<%# FilterUser(Eval("Uid").ToString(), Eval("Uip").ToString()) %>
    回复：<%# Eval("ReplyCounts") %> 点击：<%# Eval("Clicked") %>
  </ItemTemplate>
</asp:DataList>
