<%@ Control Language="C#" AutoEventWireup="true" Inherits="CompanyHeader" %>
<div id="header"><a href="<%= SiteUrl %>"><img src="<%= SiteLogo %>" alt="<%= SiteName %>" /></a> <b><%= SiteName %></b></div>
