<%@ Page Language="C#" AutoEventWireup="true" Inherits="Advertising_Default" %>
<%@ Register Src="~/UserControl/CompanyHeader.ascx" TagName="CompanyHeader" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/CompanyFooter.ascx" TagName="CompanyFooter" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>广告服务 - <%= SiteName %></title></head>
<body>
<form id="form1" runat="server">
<uc1:CompanyHeader ID="CompanyHeader1" runat="server" />
<h2>广告服务</h2>
<p>页面：<asp:DropDownList ID="ddlpage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlpage_SelectedIndexChanged" /></p>
<table border="1">
<tr><th>广告位</th><th>尺寸(宽,高)</th><th>价格(积分/月)</th><th>说明</th><th>样图</th><th>购买</th></tr>
<asp:Repeater ID="rpadlist" runat="server">
<ItemTemplate>
<tr><td><%# Eval("ADPosition") %></td><td><%# Eval("ADSize") %></td><td><%# Eval("ADPrice") %></td><td><%# Eval("PositionIntro") %></td>
<td><a href="<%# Eval("SamplePicUrl") %>" target="_blank">查看</a></td>
<td><a href="customer.aspx?p=<%# Server.UrlEncode(Eval("ADPageOn").ToString()) %>&amp;po=<%# Server.UrlEncode(Eval("ADPosition").ToString()) %>">购买</a></td></tr>
</ItemTemplate>
</asp:Repeater>
</table>
<p>客服电话：<%= Tel %> <%= QQ %></p>
<uc1:CompanyFooter ID="CompanyFooter1" runat="server" />
</form>
</body>
</html>
