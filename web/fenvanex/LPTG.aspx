<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_LPTG" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>楼盘团购报名</title></head>
<body>
<form id="form1" runat="server">
  <h2>楼盘团购报名</h2>
  <p><a href="LPTG.aspx?action=all">全部</a> | <a href="LPTG.aspx?action=kft">看房团</a> | <a href="LPTG.aspx?action=gft">购房团</a> | <a href="LPTG.aspx?action=lx">和我联系</a> | <a href="LPTG.aspx?action=jls">寄楼书</a></p>
  <p><asp:Label ID="Label2" runat="server" ForeColor="Red" /></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="TGID" AllowPaging="true" PageSize="50"
    OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="删"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:HyperLinkColumn DataTextField="UName" DataNavigateUrlField="TGID" DataNavigateUrlFormatString="LPTG_View.aspx?TGID={0}" HeaderText="姓名" />
      <asp:BoundColumn DataField="LPName" HeaderText="楼盘" />
      <asp:TemplateColumn HeaderText="类型"><ItemTemplate><%# FilterType(Eval("UType").ToString()) %></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="UTel" HeaderText="电话" />
      <asp:BoundColumn DataField="HuXing" HeaderText="户型" />
      <asp:BoundColumn DataField="AddDate" HeaderText="报名时间" />
    </Columns>
  </asp:DataGrid>
  <p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
