<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_News_SubClass" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>资讯子分类</title></head>
<body>
<form id="form1" runat="server">
  <h2>子分类：<asp:HyperLink ID="hlclassname" runat="server" /></h2>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="SubClassID"
      OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnItemDataBound="dg_ItemDataBound">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:BoundColumn DataField="SubClassID" HeaderText="ID" />
      <asp:BoundColumn DataField="SubClassName" HeaderText="子分类名称" />
      <asp:BoundColumn DataField="Description" HeaderText="说明" />
      <asp:TemplateColumn HeaderText="操作">
        <ItemTemplate><a href='News_SubClass.aspx?SubClassID=<%# Eval("SubClassID") %>'>修改</a></ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <p>子分类名称：<asp:TextBox ID="TextBox1" runat="server" /> 说明：<asp:TextBox ID="TextBox2" runat="server" />
    <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></p>
  <asp:Label ID="Label2" runat="server" />
</form>
</body>
</html>
