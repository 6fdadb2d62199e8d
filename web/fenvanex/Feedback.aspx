<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_Feedback" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>留言反馈</title>
</head>
<body>
<form id="form1" runat="server">
<h3>留言反馈</h3>
<asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="False" DataKeyField="FeedBackID" AllowPaging="True" PageSize="20" OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
<Columns>
<asp:ButtonColumn CommandName="Delete" Text="删除"></asp:ButtonColumn>
<asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="UserEmail" HeaderText="邮箱"></asp:BoundColumn>
<asp:TemplateColumn HeaderText="内容"><ItemTemplate><%# Eval("Content") %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="AddDate" HeaderText="时间"></asp:BoundColumn>
</Columns>
</asp:DataGrid>
<p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" />
<asp:Label ID="Label2" runat="server"></asp:Label></p>
</form>
</body>
</html>
