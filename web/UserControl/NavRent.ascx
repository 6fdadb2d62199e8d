<%@ Control Language="C#" AutoEventWireup="true" Inherits="NavRent" %>
<div>出租房：<a href="RentList.aspx">全部</a>
<asp:DataList ID="dlregion" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><ItemTemplate><a href="RentList.aspx?RegionID=<%# Eval("RegionID") %>"><%# Eval("RegionName") %></a> </ItemTemplate></asp:DataList>
<a href="AddRent.aspx">发布出租</a></div>
