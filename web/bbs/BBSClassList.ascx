<%@ Control Language="C#" AutoEventWireup="true" Inherits="BBSClassList" %>
<asp:DataList ID="parent" runat="server" OnItemDataBound="parent_ItemDataBound">
  <HeaderTemplate><b>论坛版块</b></HeaderTemplate>
  <ItemTemplate>
    <a href='<%# FormatUrl.BBSClassUrl(Eval("Cid").ToString()) %>'><b><%# Eval("CName") %></b></a> <%# Eval("Des") %>
    <asp:DataList ID="child" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
      <ItemTemplate>
        <a href='<%# FormatUrl.BBSSubClassUrl(Eval("Sid").ToString()) %>'><%# CurrentCName(Eval("SName").ToString(), Eval("Sid").ToString()) %></a>(<%# GetPostCountsOfSid(Eval("Sid").ToString()) %>)
      </ItemTemplate>
    </asp:DataList>
  </ItemTemplate>
</asp:DataList>
