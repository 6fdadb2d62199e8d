<%@ Control Language="C#" AutoEventWireup="true" Inherits="FriendLinks" %>
<div>
<b>友情链接</b>
<asp:DataList ID="dllinks" runat="server" RepeatColumns="8" RepeatDirection="Horizontal">
<ItemTemplate><a href='<%# Eval("SiteUrl") %>' target="_blank"><%# Eval("SiteName") %></a></ItemTemplate>
</asp:DataList>
<a href="/Friend-Links.aspx">申请友情链接</a>
</div>
