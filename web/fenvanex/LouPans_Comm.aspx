<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_LouPans_Comm" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>楼盘评论</title></head>
<body>
<form id="form1" runat="server">
  <h2>楼盘评论</h2>
  <p><asp:Label ID="Label2" runat="server" ForeColor="Red" /></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="ComID"
    OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="删"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="ComID" HeaderText="ID" />
      <asp:HyperLinkColumn DataTextField="LPName" DataNavigateUrlField="LPID" DataNavigateUrlFormatString="../ShowHouse.aspx?HouseID={0}" HeaderText="楼盘" />
      <asp:BoundColumn DataField="UserContent" HeaderText="评论内容" />
      <asp:BoundColumn DataField="LoginAcc" HeaderText="用户" />
      <asp:BoundColumn DataField="UserIP" HeaderText="IP" />
      <asp:BoundColumn DataField="AddDate" HeaderText="时间" />
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
  <p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
