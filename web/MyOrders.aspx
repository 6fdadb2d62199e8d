<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyOrders" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>我的订单</title></head>
<body>
<form id="form1" runat="server">
<uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
<h2>我的订单</h2>
<p><a href="MyOrders.aspx">全部订单</a> | <a href="MyOrders.aspx?action=pay">已支付</a> | <a href="MyOrders.aspx?action=nopay">未支付</a> | <a href="users_order.aspx">积分充值</a></p>
<asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanged="dg_PageIndexChanged">
  <Columns>
    <asp:BoundColumn DataField="OrderNumber" HeaderText="订单号" />
    <asp:BoundColumn DataField="OrderIntro" HeaderText="内容" />
    <asp:BoundColumn DataField="TotalPrice" HeaderText="金额(元)" />
    <asp:BoundColumn DataField="Scores" HeaderText="积分" />
    <asp:BoundColumn DataField="AddDate" HeaderText="下单时间" />
    <asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# FilterIsPay(Eval("IsPayed").ToString()) %></ItemTemplate></asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
</form>
</body>
</html>
