<%@ Control Language="C#" AutoEventWireup="true" Inherits="Footer" %>
<div id="footer"><a href="/AboutUs.aspx">关于我们</a> | <a href="/ContactUs.aspx">联系我们</a> | <a href="/AdService.aspx">广告服务</a> | <a href="/agreement.aspx">用户协议</a> | <a href="/SiteMaps.aspx">网站地图</a> | <a href="/qqgroup.aspx">QQ群</a> | <a href="/userfeedback.aspx">意见反馈</a><br />
<a href="<%= SiteUrl %>"><%= SiteName %></a> <%= Copyrights %> <%= BeiAn %> QQ群：<%= QQGroups %></div>
