<%@ Page Language="C#" AutoEventWireup="true" Inherits="showRent" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/UserComments.ascx" TagName="UserComments" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title><%= Rent["Title"] %></title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2><%= Rent["Title"] %></h2>
<table>
<tr><td>租金</td><td><%= Common.FilterRentPrice(Rent["RentPrice"].ToString(), Rent["RentUnit"].ToString()) %> <%= Rent["PayType"] %> <%= Common.FilterIsHired(Rent["IsHired"].ToString()) %></td></tr>
<tr><td>区域</td><td><%= Rent["RegionName"] %> <%= Rent["AreaName"] %> <%= Rent["QuarterName"] %></td></tr>
<tr><td>地址</td><td><%= Rent["Address"] %></td></tr>
<tr><td>房屋</td><td><%= Rent["LeiXing"] %> <%= Rent["HuXing"] %> <%= Rent["HouseSize"] %>平方米 第<%= Rent["Floors"] %>层/共<%= Rent["TopFloors"] %>层 <%= Common.FilterHasLeft(Rent["HasLeft"].ToString()) %> <%= Rent["ZhuangXiu"] %></td></tr>
<tr><td>出租方式</td><td><%= Rent["RentType"] %> <%= Rent["ShortRent"] %> 入住要求：<%= Rent["RuZhu"] %> <%= Rent["Sex"] %></td></tr>
<tr><td>家具</td><td><%= Rent["JiaJu"] %></td></tr>
<tr><td>交通</td><td><%= Rent["JiaoTong"] %></td></tr>
<tr><td>联系人</td><td><%= Rent["RealName"] %> <%= Rent["Tel"] %> <%= Rent["Mobile"] %></td></tr>
<tr><td>发布时间</td><td><%= Rent["AddDate"] %> 浏览 <%= Rent["Clicked"] %> 次</td></tr>
</table>
<div><%= Rent["Details"] %></div>
<uc1:UserComments ID="UserComments1" runat="server" />
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
