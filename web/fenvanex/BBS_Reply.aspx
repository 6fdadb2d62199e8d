<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_BBS_Reply" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>论坛回复管理</title></head>
<body>
<form id="form1" runat="server">
  <h3>论坛回复管理</h3>
  <p><a href="BBS_Reply.aspx">已审核回复(<%= AllCounts %>)</a> | <a href="BBS_Reply.aspx?action=noaudited">未审核回复(<%= NoAudited %>)</a> |
     贴子编号：<asp:TextBox ID="tbbid" runat="server" Columns="8" /> <asp:Button ID="btnsearchreply" runat="server" Text="查看该贴回复" OnClick="btnsearchreply_Click" /></p>
  <asp:Label ID="Label2" runat="server" />
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="Rid" OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" HeaderText="删除" />
      <asp:TemplateColumn HeaderText="选删">
        <ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="选审">
        <ItemTemplate><asp:CheckBox ID="CheckBox2" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="Rid" HeaderText="编号" />
      <asp:TemplateColumn HeaderText="回复内容">
        <ItemTemplate><a href='BBS_Reply_View.aspx?Rid=<%# Eval("Rid") %>'><%# Eval("RContent") %></a></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="所属贴子">
        <ItemTemplate><a href='BBS_View.aspx?Bid=<%# Eval("Bid") %>'><%# Eval("Title") %></a></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="AddDate" HeaderText="回复时间" />
      <asp:BoundColumn DataField="IsAudited" HeaderText="已审核" />
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
  <p><asp:Button ID="Button1" runat="server" Text="删除选中" OnClick="Button1_Click" />
     <asp:Button ID="Button2" runat="server" Text="审核选中" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
