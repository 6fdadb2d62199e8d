<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_BBS_SubClass" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>论坛子版块管理</title></head>
<body>
<form id="form1" runat="server">
  <h3>论坛子版块管理</h3>
  <p><a href="BBS_Class.aspx">返回版块</a></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="Sid" OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnItemDataBound="dg_ItemDataBound">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" HeaderText="删除" />
      <asp:BoundColumn DataField="Sid" HeaderText="编号" />
      <asp:BoundColumn DataField="SName" HeaderText="子版块名称" />
      <asp:TemplateColumn HeaderText="操作">
        <ItemTemplate><a href='BBS_SubClass.aspx?SubClassID=<%# Eval("Sid") %>'>编辑</a>
          <a href='BBS.aspx?sid=<%# Eval("Sid") %>'>贴子</a></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="AddDate" HeaderText="添加时间" />
    </Columns>
  </asp:DataGrid>
  <h4>添加/修改子版块</h4>
  <p>所属版块：<asp:DropDownList ID="DropDownList1" runat="server" /></p>
  <p>名称：<asp:TextBox ID="tbcname" runat="server" MaxLength="20" /></p>
  <p>介绍：<asp:TextBox ID="tbdes" runat="server" TextMode="MultiLine" Rows="3" Columns="50" /></p>
  <p>版主ID：<asp:TextBox ID="tbuid" runat="server" /></p>
  <p>添加时间：<asp:TextBox ID="tbadddate" runat="server" /></p>
  <p><asp:Button ID="Button2" runat="server" Text="添加" OnClick="Button1_Click" /> <asp:Label ID="Label2" runat="server" /></p>
</form>
</body>
</html>
