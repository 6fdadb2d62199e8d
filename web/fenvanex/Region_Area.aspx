<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_Region_Area" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>商圈管理</title>
</head>
<body>
<form id="form1" runat="server">
<h3>商圈管理</h3>
<p>所属区域：<asp:HyperLink ID="hlclassname" runat="server"></asp:HyperLink></p>
<asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="False" DataKeyField="AreaID" OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated">
<Columns>
<asp:ButtonColumn CommandName="Delete" Text="删除"></asp:ButtonColumn>
<asp:BoundColumn DataField="AreaID" HeaderText="编号"></asp:BoundColumn>
<asp:BoundColumn DataField="AreaName" HeaderText="商圈名称"></asp:BoundColumn>
<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="AreaID" DataNavigateUrlFormatString="Region_Area.aspx?aid={0}"></asp:HyperLinkColumn>
</Columns>
</asp:DataGrid>
<p>商圈名称：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
<asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
<asp:Label ID="Label2" runat="server"></asp:Label></p>
</form>
</body>
</html>
