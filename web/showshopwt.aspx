<%@ Page Language="C#" AutoEventWireup="true" Inherits="showshopwt" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title><%= subContent %></title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC1" runat="server" />
<uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
<h2>查看委托</h2>
<p>称呼：<%= firstname %><br>电话：<%= tel %><br>邮箱：<%= mail %><br>区域：<%= regions %><br>价格：<%= price %><br>时间：<%= adate %></p>
<div><%= content %></div>
<p><a href="MyWT.aspx">返回委托列表</a></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
