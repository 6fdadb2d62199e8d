<%@ Control Language="C#" AutoEventWireup="true" Inherits="Searcher_Agent" %>
<div>经纪人搜索：<asp:TextBox ID="tbkw" runat="server" />
<asp:ImageButton ID="imagent" runat="server" ImageUrl="~/images/search.gif" AlternateText="搜索" OnClick="imagent_Click" /></div>
