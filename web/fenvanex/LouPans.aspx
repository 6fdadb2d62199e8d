<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_LouPans" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>楼盘管理</title></head>
<body>
<form id="form1" runat="server">
  <h2>楼盘管理</h2>
  <p>未审核 <asp:Label ID="lblnoaudited" runat="server" /> 个，推荐 <asp:Label ID="lblrecom" runat="server" /> 个</p>
  <p><asp:HyperLink ID="hlall" runat="server" NavigateUrl="LouPans.aspx?action=all" Text="全部" />
   | <asp:HyperLink ID="hlaudited" runat="server" NavigateUrl="LouPans.aspx?action=audited" Text="已审核" />
   | <asp:HyperLink ID="hlnoaudited" runat="server" NavigateUrl="LouPans.aspx?action=noaudited" Text="未审核" />
   | <asp:HyperLink ID="hlrecom" runat="server" NavigateUrl="LouPans.aspx?action=recom" Text="已推荐" />
   | <asp:HyperLink ID="hlnorecom" runat="server" NavigateUrl="LouPans.aspx?action=norecom" Text="未推荐" />
   | <a href="AddLouPan.aspx">添加楼盘</a></p>
  <p>楼盘名称：<asp:TextBox ID="tblpname" runat="server" /> <asp:Button ID="btnsearclouan" runat="server" Text="搜索" OnClick="btnsearclouan_Click" /></p>
  <p><asp:Label ID="Label2" runat="server" ForeColor="Red" /></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="LPID"
    OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="删"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="审"><ItemTemplate><asp:CheckBox ID="CheckBox2" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="LPID" HeaderText="ID" />
      <asp:HyperLinkColumn DataTextField="LPName" DataNavigateUrlField="LPID" DataNavigateUrlFormatString="LouPan_View.aspx?LPID={0}" HeaderText="楼盘名称" />
      <asp:BoundColumn DataField="RegionName" HeaderText="区域" />
      <asp:BoundColumn DataField="Uploader" HeaderText="添加人" />
      <asp:BoundColumn DataField="IsAudited" HeaderText="审核" />
      <asp:BoundColumn DataField="IsRecom" HeaderText="推荐" />
      <asp:BoundColumn DataField="AddDate" HeaderText="添加时间" />
      <asp:HyperLinkColumn Text="团购报名" DataNavigateUrlField="LPID" DataNavigateUrlFormatString="LPTG.aspx?lpid={0}" />
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
  <p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="审核所选" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
