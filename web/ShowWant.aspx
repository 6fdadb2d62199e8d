<%@ Page Language="C#" AutoEventWireup="true" Inherits="ShowWant" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= PageTitle %></title></head>
<body>
  <uc1:Header ID="Header1" runat="server" />
  <h2><%= HouseTitle %></h2>
  <p>编号：<%= QZID %> 发布时间：<%= PubDate %> 有效期：<%= AvaiDate %></p>
  <p>区域：<%= Region %></p>
  <p>户型：<%= HuXing %> 类型：<%= LeiXing %></p>
  <p>楼层：<%= Floor %></p>
  <p>租金：<%= RentPrice %></p>
  <p>详细说明：<%= Details %></p>
  <h3>联系方式</h3>
  <p>联系人：<%= RealName %> 电话：<%= FilterTel(Tel, Mobile) %> QQ：<%= QQ %> Email：<%= Email %></p>
  <p>本页地址：<%= PageUrl %> <a href="<%= DoReport() %>">举报此信息</a> <a href="QiuZu.aspx">返回求租列表</a></p>
  <uc1:Footer ID="Footer1" runat="server" />
</body>
</html>
