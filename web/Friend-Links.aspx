<%@ Page Language="C#" AutoEventWireup="true" Inherits="Friend_Links" %>
<%@ Register Src="~/UserControl/CompanyHeader.ascx" TagName="CompanyHeader" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/CompanyLeft.ascx" TagName="CompanyLeft" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/CompanyFooter.ascx" TagName="CompanyFooter" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8">
<title>友情链接 - <%= SiteName %></title>
</head>
<body>
<form id="form1" runat="server">
<uc1:CompanyHeader ID="CompanyHeader1" runat="server" />
<uc1:CompanyLeft ID="CompanyLeft1" runat="server" />
<h3><%= SiteName %> 友情链接</h3>
<asp:DataList ID="dllinks" runat="server" RepeatColumns="5" RepeatDirection="Horizontal">
<ItemTemplate><a href='<%# Eval("SiteUrl") %>' target="_blank"><%# Eval("SiteName") %></a></ItemTemplate>
</asp:DataList>
<h3>申请友情链接</h3>
<p>网站名称：<asp:TextBox ID="tbsname" runat="server"></asp:TextBox></p>
<p>网站地址：<asp:TextBox ID="tbaddress" runat="server" Text="http://"></asp:TextBox></p>
<p><asp:Button ID="btnAddlink" runat="server" Text="提交申请" OnClick="btnAddlink_Click" />
<asp:Label ID="Label1" runat="server"></asp:Label></p>
<uc1:CompanyFooter ID="CompanyFooter1" runat="server" />
</form>
</body>
</html>
