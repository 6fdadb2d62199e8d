<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_NewsComm" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>资讯评论</title></head>
<body>
<form id="form1" runat="server">
  <h2>资讯评论/问题回答</h2>
  <asp:Label ID="Label2" runat="server" />
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="CommID" AllowPaging="true" PageSize="20"
      OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="选择">
        <ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="Content" HeaderText="内容" />
      <asp:TemplateColumn HeaderText="所属">
        <ItemTemplate><a href='../ShowAsk.aspx?AskID=<%# Eval("NewsID") %>' target="_blank"><%# Eval("Title") %></a></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="UserIP" HeaderText="IP" />
      <asp:BoundColumn DataField="AddDate" HeaderText="时间" />
    </Columns>
  </asp:DataGrid>
  <asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" />
</form>
</body>
</html>
