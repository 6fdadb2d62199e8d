<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_ShopMsg" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>店铺留言管理</title></head>
<body>
<form id="form1" runat="server">
  <h2>店铺留言管理</h2>
  <p><asp:Label ID="Label2" runat="server" ForeColor="Red" /></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="MsgID" AllowPaging="true" PageSize="20"
    OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="Msg" HeaderText="留言" />
      <asp:BoundColumn DataField="Email" HeaderText="邮箱" />
      <asp:BoundColumn DataField="LoginAcc" HeaderText="店铺账号" />
      <asp:BoundColumn DataField="AddDate" HeaderText="时间" />
    </Columns>
  </asp:DataGrid>
  <p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
