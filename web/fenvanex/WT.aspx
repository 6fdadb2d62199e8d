<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_WT" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>委托信息管理</title></head>
<body>
<form id="form1" runat="server">
  <h2>委托信息管理</h2>
  <p><asp:Label ID="Label2" runat="server" ForeColor="Red" /></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="WTID" AllowPaging="true" PageSize="20"
    OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="FirstName" HeaderText="称呼" />
      <asp:BoundColumn DataField="Tel" HeaderText="电话" />
      <asp:BoundColumn DataField="Regions" HeaderText="区域" />
      <asp:BoundColumn DataField="Price" HeaderText="价格" />
      <asp:BoundColumn DataField="Content" HeaderText="要求" />
      <asp:BoundColumn DataField="LoginAcc" HeaderText="经纪人" />
      <asp:BoundColumn DataField="AddDate" HeaderText="时间" />
    </Columns>
  </asp:DataGrid>
  <p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
