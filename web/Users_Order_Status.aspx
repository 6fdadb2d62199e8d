<%@ Page Language="C#" AutoEventWireup="true" Inherits="Users_Order_Status" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>订单确认</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC1" runat="server" />
<uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
<h2>订单确认</h2>
<p><%= OrderNo %></p>
<p>下单时间：<%= OrderDate %></p>
<p>订单内容：<%= OrderIntro %></p>
<p>应付金额：<%= TotalPrice %> 元</p>
<p><asp:Button ID="Button1" runat="server" Text="通过支付宝付款" OnClick="Button1_Click" /></p>
<p style="color:red"><%= Tips %></p>
<p>客服电话：<%= Tel %> <%= QQ %></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
