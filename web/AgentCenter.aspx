<%@ Page Language="C#" AutoEventWireup="true" Inherits="AgentCenter" %>
<%@ Register Src="~/UserControl/ShopHeader.ascx" TagName="ShopHeader" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>管理中心 <%= PageTitle %></title></head>
<body>
<form id="form1" runat="server">
  <uc1:ShopHeader ID="ShopHeader1" runat="server" />
  <uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
  <h2>管理中心</h2>
  <p><a href="UserCenter.aspx">会员中心首页</a></p>
  <uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
