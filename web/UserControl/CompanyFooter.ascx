<%@ Control Language="C#" AutoEventWireup="true" Inherits="CompanyFooter" %>
<div id="footer"><a href="<%= SiteUrl %>"><%= SiteName %></a> <%= Copyrights %> <%= BeiAn %></div>
