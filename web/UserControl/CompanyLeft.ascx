<%@ Control Language="C#" AutoEventWireup="true" Inherits="CompanyLeft" %>
<div id="left"><b><%= SiteName %></b><br /><a href="/AboutUs.aspx">关于我们</a><br /><a href="/ContactUs.aspx">联系我们</a><br /><a href="/AdService.aspx">广告服务</a><br /><a href="/agreement.aspx">用户协议</a><br /><a href="/SiteMaps.aspx">网站地图</a></div>
