<%@ Control Language="C#" AutoEventWireup="true" Inherits="RelateLouPanNews" %>
<h3>相关新闻</h3>
<asp:DataList ID="dlnews1" runat="server">
  <ItemTemplate><a href="<%# FormatUrl.AskContentUrl(Eval("NewsID").ToString()) %>"><%# Eval("Title") %></a></ItemTemplate>
</asp:DataList>
