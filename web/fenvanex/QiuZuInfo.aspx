<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_QiuZuInfo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>求租信息管理</title></head>
<body>
<form id="form1" runat="server">
  <h2>求租信息管理</h2>
  <p><a href="QiuZuInfo.aspx?action=all">全部</a> | <a href="?action=audited">已审核</a> | <a href="?action=noaudited">未审核</a><asp:Label ID="lblnoaudited" runat="server" /> | <a href="?action=recom">已推荐</a><asp:Label ID="lblrecom" runat="server" /> | <a href="?action=norecom">未推荐</a></p>
  <p><asp:Label ID="Label2" runat="server" ForeColor="Red" /></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="QZID" AllowPaging="true" PageSize="20"
    OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="删"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="审"><ItemTemplate><asp:CheckBox ID="CheckBox2" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="QZID" HeaderText="ID" />
      <asp:HyperLinkColumn DataTextField="Title" DataNavigateUrlField="QZID" DataNavigateUrlFormatString="QiuZu_View.aspx?QZID={0}" HeaderText="标题" />
      <asp:BoundColumn DataField="LoginAcc" HeaderText="用户" />
      <asp:BoundColumn DataField="IsAudited" HeaderText="审核" />
      <asp:BoundColumn DataField="IsRecom" HeaderText="推荐" />
      <asp:BoundColumn DataField="AddDate" HeaderText="发布时间" />
    </Columns>
  </asp:DataGrid>
  <p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="审核所选" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
