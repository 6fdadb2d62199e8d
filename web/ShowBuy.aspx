<%@ Page Language="C#" AutoEventWireup="true" Inherits="ShowBuy" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Searcher_Sell.ascx" TagName="Searcher_Sell" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= PageTitle %></title></head>
<body>
<form id="form2" runat="server">
  <uc1:Header ID="Header1" runat="server" />
  <uc1:LoginUC ID="LoginUC2" runat="server" />
  <uc1:Searcher_Sell ID="Searcher_Sell1" runat="server" />
  <h2><%= HouseTitle %></h2>
  <p>编号：<%= QGID %> 发布时间：<%= PubDate %> 有效期：<%= AvaiDate %></p>
  <p>区域：<%= Region %></p>
  <p>户型：<%= HuXing %> 类型：<%= LeiXing %></p>
  <p>价格：<%= SellPrice %> 面积：<%= HouseSize %> 房龄：<%= HouseAge %></p>
  <p>楼层：<%= Floor %> 方位：<%= FangWei %> 房产证：<%= FCZ %></p>
  <p>详细说明：<%= Details %></p>
  <h3>联系方式</h3>
  <p><%= SPic %> 联系人：<%= RealName %> 电话：<%= FilterTel(Tel, Mobile) %> QQ：<%= QQ %> Email：<%= UserEmail %></p>
  <p>本页地址：<%= PageUrl %> <a href="<%= DoReport() %>">举报此信息</a> <a href="BuyList.aspx">返回求购列表</a></p>
  <uc1:Footer ID="Footer2" runat="server" />
</form>
</body>
</html>
