<%@ Control Language="C#" AutoEventWireup="true" Inherits="AskGetUserHot" %>
<div>
  <b>积分排行</b>
  <asp:DataList ID="dlhot" runat="server">
    <ItemTemplate><%# Eval("LoginAcc") %> 积分：<%# Eval("Score") %> <%# FilterEnterShop(Eval("UserID").ToString()) %></ItemTemplate>
  </asp:DataList>
</div>
