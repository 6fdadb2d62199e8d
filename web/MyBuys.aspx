<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyBuys" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>我的求购信息</title></head>
<body>
<form id="form1" runat="server">
  <uc1:Header ID="Header1" runat="server" />
  <uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
  <h2>我的求购信息</h2>
  <p><a href="AddBuy.aspx">发布求购信息</a></p>
  <p style="color:red"><%= Tip %></p>
  <asp:DataGrid ID="dgUsers" runat="server" AutoGenerateColumns="false" DataKeyField="QGID" OnDeleteCommand="dgUsers_DeleteCommand" OnItemCreated="dgUsers_ItemCreated">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:HyperLinkColumn DataTextField="Title" DataNavigateUrlField="QGID" DataNavigateUrlFormatString="ShowBuy.aspx?BuyID={0}" HeaderText="标题" />
      <asp:BoundColumn DataField="AddDate" HeaderText="发布时间" />
      <asp:BoundColumn DataField="Clicked" HeaderText="点击" />
      <asp:HyperLinkColumn Text="修改" DataNavigateUrlField="QGID" DataNavigateUrlFormatString="AddBuy.aspx?ID={0}" />
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
  <uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
