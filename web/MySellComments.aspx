<%@ Page Language="C#" AutoEventWireup="true" Inherits="MySellComments" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>二手房评论</title></head>
<body>
<form id="form1" runat="server">
<uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
<h2>二手房评论</h2>
<p style="color:red"><%= Tip %></p>
<asp:DataList ID="dlsellcom" runat="server">
  <ItemTemplate><a href="<%# FormatUrl.SellContentUrl(Convert.ToInt64(Eval("SellID"))) %>" target="_blank"><%# Eval("Title") %></a>：<%# Eval("UserContent") %> —— <%# Eval("AddDate") %></ItemTemplate>
</asp:DataList>
</form>
</body>
</html>
