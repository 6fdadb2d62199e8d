<%@ Control Language="C#" AutoEventWireup="true" Inherits="BBS_BBSTopAll" %>
<asp:DataList ID="dltopall" runat="server">
  <HeaderTemplate><b>全站置顶</b></HeaderTemplate>
  <ItemTemplate>
    [总置顶] <a href='<%# FormatUrl.BBSContentUrl(Eval("Bid").ToString()) %>'><%# Eval("Title") %></a>
    作者：<%# FilterUser(Eval("Uid").ToString(), Eval("Uip").ToString()) %>
    回复：<%# Eval("ReplyCounts") %> 点击：<%# Eval("Clicked") %>
  </ItemTemplate>
</asp:DataList>
