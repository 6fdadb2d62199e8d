<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_Region" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>区域管理</title>
</head>
<body>
<form id="form1" runat="server">
<h3>区域管理</h3>
<asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="False" DataKeyField="RegionID" OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated">
<Columns>
<asp:ButtonColumn CommandName="Delete" Text="删除"></asp:ButtonColumn>
<asp:BoundColumn DataField="RegionID" HeaderText="编号"></asp:BoundColumn>
<asp:BoundColumn DataField="RegionName" HeaderText="区域名称"></asp:BoundColumn>
<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="RegionID" DataNavigateUrlFormatString="Region.aspx?ID={0}"></asp:HyperLinkColumn>
<asp:HyperLinkColumn Text="商圈" DataNavigateUrlField="RegionID" DataNavigateUrlFormatString="Region_Area.aspx?gid={0}"></asp:HyperLinkColumn>
</Columns>
</asp:DataGrid>
<p>区域名称：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Label ID="Label2" runat="server"></asp:Label></p>
</form>
</body>
</html>
