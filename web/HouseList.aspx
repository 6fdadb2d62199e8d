<%@ Page Language="C#" AutoEventWireup="true" Inherits="HouseList" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>房源列表</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2>房源列表</h2>
<ul><li><a href="RentList.aspx">出租房</a></li><li><a href="SellList.aspx">二手房</a></li><li><a href="QiuZu.aspx">求租</a></li><li><a href="BuyList.aspx">求购</a></li><li><a href="GZHouses.aspx">新楼盘</a></li></ul>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
