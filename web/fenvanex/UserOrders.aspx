<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_UserOrders" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>积分订单</title></head>
<body>
<form id="form1" runat="server">
<h3>积分订单</h3>
<p><a href="UserOrders.aspx">全部订单</a> | <a href="UserOrders.aspx?action=pay">已支付</a> | <a href="UserOrders.aspx?action=nopay">未支付</a> |
会员帐号：<asp:TextBox ID="tbacc" runat="server" Columns="12" /> <asp:Button ID="btnsearchuser" runat="server" Text="查找" OnClick="btnsearchuser_Click" /></p>
<asp:Label ID="Label2" runat="server" />
<asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="OrderID" AllowPaging="true" PageSize="20"
  OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
  <Columns>
    <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
    <asp:TemplateColumn HeaderText="订单号"><ItemTemplate><a href='Order_View.aspx?ON=<%# Eval("OrderNumber") %>'><%# Eval("OrderNumber") %></a></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="LoginAcc" HeaderText="会员" />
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
