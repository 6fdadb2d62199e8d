<%@ Page Language="C#" AutoEventWireup="true" Inherits="UserCenter" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>会员中心</title></head>
<body>
<form id="form1" runat="server">
  <uc1:Header ID="Header1" runat="server" />
  <uc1:LoginUC ID="LoginUC1" runat="server" />
  <uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
  <h2>会员中心</h2>
  <p><%= ShopUrl %></p>
  <h3>网站公告</h3>
  <div><%= Affiche %></div>
  <h3>信息统计</h3>
  <p>您共发布了<%= TotalES %>，<%= TotalZF %></p>
  <p><%= TotalQG %><%= TotalQZ %></p>
  <p>二手房评论 <%= SellComCounts %> 条，出租房评论 <%= RentComCounts %> 条</p>
  <p><%= XXCJ %><%= TotalMsg %></p>
  <p><%= WTCJ %><%= TotalWT %></p>
  <uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
