<%@ Control Language="C#" AutoEventWireup="true" Inherits="Searcher_Ask" %>
<div>
  问题搜索：<asp:TextBox ID="tbkw" runat="server" />
  <asp:ImageButton ID="imask" runat="server" ImageUrl="~/images/search.gif" AlternateText="搜索" OnClick="imask_Click" />
</div>
