<%@ Control Language="C#" AutoEventWireup="true" Inherits="ShopHeader" %>
<div><h1><%= RealName %>的网店</h1> <%= Address %><br>
<a href="<%= UserID %>">网店首页</a> | <a href="<%= MySell %>">二手房</a> | <a href="<%= MyRent %>">出租房</a> | <a href="<%= MyWT %>">委托</a> | <a href="<%= MyMsg %>">留言</a></div>
