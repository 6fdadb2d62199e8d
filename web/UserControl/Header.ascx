<%@ Control Language="C#" AutoEventWireup="true" Inherits="Header" %>
<div id="header"><a href="<%= SiteUrl %>"><img src="<%= SiteLogo %>" alt="<%= SiteName %>" /></a> <b><%= SiteName %></b>
<a href="/Default.aspx">首页</a> | <a href="/RentList.aspx">出租</a> | <a href="/SellList.aspx">二手房</a> | <a href="/QiuZu.aspx">求租</a> | <a href="/BuyList.aspx">求购</a> | <a href="/GZHouses.aspx">新楼盘</a> | <a href="/Agent.aspx">经纪人</a> | <a href="/AskCenter.aspx">专家答疑</a> | <a href="/bbs/Default.aspx">论坛</a> | <a href="/pub.aspx">发布信息</a></div>
