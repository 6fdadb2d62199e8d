<%@ Control Language="C#" AutoEventWireup="true" Inherits="AskFinished" %>
<div>
  <b>已解决的问题</b>
  <asp:DataList ID="dlhot" runat="server">
    <ItemTemplate><a href='ShowAsk.aspx?AskID=<%# Eval("NewsID") %>'><%# Eval("Title") %></a> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %></ItemTemplate>
  </asp:DataList>
</div>
