<%@ Page Language="C#" AutoEventWireup="true" Inherits="Default2" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Searcher.ascx" TagName="Searcher" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/FriendLinks.ascx" TagName="FriendLinks" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/NewestBBSPost.ascx" TagName="NewestBBSPost" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Sell_Selled.ascx" TagName="Sell_Selled" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Shops_Deal.ascx" TagName="Shops_Deal" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>首页</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC1" runat="server" />
<uc1:Searcher ID="Searcher1" runat="server" />
<div id="ads"><%= AD.Show("首页", "A1") %> <%= AD.Show("首页", "A2") %> <%= AD.Show("首页", "A3") %></div>
<div id="sections">
<a href="RentList.aspx">出租房</a> | <a href="SellList.aspx">二手房</a> | <a href="QiuZu.aspx">求租信息</a> | <a href="BuyList.aspx">求购信息</a> |
<a href="GZHouses.aspx">新楼盘</a> | <a href="Agent.aspx">经纪人网店</a> | <a href="AskCenter.aspx">专家答疑</a> | <a href="bbs/Default.aspx">房产论坛</a> |
<a href="Advertising/Default.aspx">广告服务</a> | <a href="Friend-Links.aspx">友情链接</a> | <a href="pub.aspx">发布信息</a> | <a href="pub_non.aspx">免注册发布</a> |
<a href="Register.aspx">注册</a> | <a href="UserLogin.aspx">登录</a> | <a href="UserCenter.aspx">会员中心</a>
</div>
<uc1:NewestBBSPost ID="NewestBBSPost1" runat="server" />
<uc1:Sell_Selled ID="Sell_Selled1" runat="server" />
<uc1:Shops_Deal ID="Shops_Deal1" runat="server" />
<uc1:FriendLinks ID="FriendLinks1" runat="server" />
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
