<%@ Control Language="C#" AutoEventWireup="true" Inherits="AskClassList" %>
<div>
  <b>问题分类</b>
  <asp:DataList ID="dlclass" runat="server">
    <ItemTemplate><a href='AskList.aspx?Cid=<%# Eval("ClassID") %>'><%# Eval("ClassName") %></a></ItemTemplate>
  </asp:DataList>
</div>
