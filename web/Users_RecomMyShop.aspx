<%@ Page Language="C#" AutoEventWireup="true" Inherits="Users_RecomMyShop" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title>推荐我的网店</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC1" runat="server" />
<uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
<h2>推荐网店到首页</h2>
<p style="color:red"><%= Tips %></p>
推荐天数：<asp:DropDownList ID="dllday" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dllday_SelectedIndexChanged">
<asp:ListItem>1</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>30</asp:ListItem>
</asp:DropDownList> 天，需要积分：<asp:Label ID="lblscore" runat="server" /><br>
<asp:Button ID="btnsubmit" runat="server" Text="确定推荐" OnClick="btnsubmit_Click" />
<p>客服电话：<%= Tel %> <%= QQ %></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
