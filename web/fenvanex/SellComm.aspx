<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_SellComm" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>出售评论管理</title></head>
<body>
<form id="form1" runat="server">
  <h2>出售评论管理</h2>
  <p><asp:Label ID="Label2" runat="server" ForeColor="Red" /></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="SCID" AllowPaging="true" PageSize="20"
    OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:HyperLinkColumn DataTextField="Title" DataNavigateUrlField="SellID" DataNavigateUrlFormatString="Sell_View.aspx?SellID={0}" HeaderText="房源" />
      <asp:BoundColumn DataField="UserContent" HeaderText="内容" />
      <asp:BoundColumn DataField="LoginAcc" HeaderText="用户" />
      <asp:BoundColumn DataField="UserIP" HeaderText="IP" />
      <asp:BoundColumn DataField="AddDate" HeaderText="时间" />
    </Columns>
  </asp:DataGrid>
  <p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
