<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_Links" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>友情链接</title>
</head>
<body>
<form id="form1" runat="server">
<h3>友情链接</h3>
<p><asp:HyperLink ID="hlall" runat="server" NavigateUrl="Links.aspx?action=all">全部</asp:HyperLink>
<asp:HyperLink ID="hlaudited" runat="server" NavigateUrl="Links.aspx?action=audited">已审核</asp:HyperLink>
<asp:HyperLink ID="hlnoaudited" runat="server" NavigateUrl="Links.aspx?action=noaudited">未审核</asp:HyperLink>
（未审核 <asp:Label ID="lblnoaudited" runat="server"></asp:Label> 个）
<a href="Link_View.aspx">添加链接</a></p>
<asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="False" DataKeyField="LinkID" AllowPaging="True" PageSize="20" OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
<Columns>
<asp:ButtonColumn CommandName="Delete" Text="删除"></asp:ButtonColumn>
<asp:TemplateColumn HeaderText="删除"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="审核"><ItemTemplate><asp:CheckBox ID="CheckBox2" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="SiteName" HeaderText="网站名称"></asp:BoundColumn>
<asp:BoundColumn DataField="SiteUrl" HeaderText="网址"></asp:BoundColumn>
<asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# Common.FilterIsAudited(Eval("IsAudited").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Number" HeaderText="排序"></asp:BoundColumn>
<asp:BoundColumn DataField="AddDate" HeaderText="添加时间"></asp:BoundColumn>
<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="LinkID" DataNavigateUrlFormatString="Link_View.aspx?LinkID={0}"></asp:HyperLinkColumn>
</Columns>
</asp:DataGrid>
<p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="审核所选" OnClick="Button2_Click" />
<asp:Label ID="Label2" runat="server"></asp:Label></p>
</form>
</body>
</html>
