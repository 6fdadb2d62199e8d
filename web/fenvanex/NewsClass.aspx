<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_NewsClass" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>资讯分类</title></head>
<body>
<form id="form1" runat="server">
  <h2>资讯/问答分类</h2>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="ClassID"
      OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:BoundColumn DataField="ClassID" HeaderText="ID" />
      <asp:BoundColumn DataField="ClassName" HeaderText="分类名称" />
      <asp:BoundColumn DataField="Description" HeaderText="说明" />
      <asp:TemplateColumn HeaderText="操作">
        <ItemTemplate><a href='NewsClass.aspx?ClassID=<%# Eval("ClassID") %>'>修改</a>
          <a href='News_SubClass.aspx?ClassID=<%# Eval("ClassID") %>'>子分类</a></ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <p>分类名称：<asp:TextBox ID="TextBox1" runat="server" /> 说明：<asp:TextBox ID="TextBox2" runat="server" />
    <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></p>
  <asp:Label ID="Label2" runat="server" />
</form>
</body>
</html>
