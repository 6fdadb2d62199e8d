<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_Sell_SearchRecord" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>出售搜索记录</title></head>
<body>
<form id="form1" runat="server">
  <h2>出售搜索关键词</h2>
  <p><asp:Label ID="Label2" runat="server" ForeColor="Red" /></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="ID" AllowPaging="true" PageSize="20"
    OnItemDataBound="dg_ItemDataBound" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="KeyWord" HeaderText="关键词" />
      <asp:BoundColumn DataField="Counts" HeaderText="搜索次数" />
      <asp:BoundColumn DataField="SearchDate" HeaderText="最近搜索" />
    </Columns>
  </asp:DataGrid>
  <p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
