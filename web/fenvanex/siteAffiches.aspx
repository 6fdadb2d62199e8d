<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_siteAffiches" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>网站公告</title></head>
<body>
<form id="form1" runat="server">
  <h2>网站公告</h2>
  <asp:DataGrid ID="dglist" runat="server" AutoGenerateColumns="false" DataKeyField="ID" AllowPaging="true" PageSize="20"
      OnDeleteCommand="dglist_DeleteCommand" OnItemCreated="dglist_ItemCreated" OnPageIndexChanged="dglist_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="标题">
        <ItemTemplate><a href='../ShowAffiche.aspx?id=<%# Eval("ID") %>' target="_blank"><%# Eval("Title") %></a></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="AddDate" HeaderText="时间" />
      <asp:TemplateColumn HeaderText="操作">
        <ItemTemplate><a href='siteAffiches.aspx?id=<%# Eval("ID") %>'>修改</a></ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <p><a href="siteAffiches.aspx">添加公告</a></p>
  <p>标题：<asp:TextBox ID="tbtitle" runat="server" Columns="50" /></p>
  <p>内容：<asp:TextBox ID="tbcontent" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></p>
  <p>时间：<asp:TextBox ID="tbaddDate" runat="server" /></p>
  <asp:Button ID="btnok" runat="server" Text="提交" OnClick="btnok_Click" />
  <asp:Label ID="Label2" runat="server" />
</form>
</body>
</html>
