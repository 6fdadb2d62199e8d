<%@ Control Language="C#" AutoEventWireup="true" Inherits="NewestBBSPost" %>
<div>
  <b>论坛新贴</b> <a href="bbs/Default.aspx">更多</a>
  <%= BBSState %>
  <asp:DataList ID="dlpsotlist" runat="server">
    <ItemTemplate>
      <a href='<%# FormatUrl.BBSContentUrl(Eval("Bid").ToString()) %>' target="_blank"><%# Eval("Title") %></a>
      <%# FilterUser(Eval("Uid").ToString(), Eval("Uip").ToString()) %>
    </ItemTemplate>
  </asp:DataList>
</div>
