<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_AgentShops" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>经纪人店铺管理</title></head>
<body>
<form id="form1" runat="server">
  <h2>经纪人店铺管理</h2>
  <p><asp:HyperLink ID="hlall" runat="server" NavigateUrl="AgentShops.aspx?action=all" Text="全部店铺" /> |
     <asp:HyperLink ID="hlrecom" runat="server" NavigateUrl="AgentShops.aspx?action=recom" Text="推荐店铺" /></p>
  <p>账号：<asp:TextBox ID="TextBox1" runat="server" /> <asp:Button ID="Button2" runat="server" Text="搜索" OnClick="Button2_Click" /></p>
  <p><asp:Label ID="Label2" runat="server" ForeColor="Red" /></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="ShopID"
    OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:HyperLinkColumn DataTextField="Company" DataNavigateUrlField="ShopID" DataNavigateUrlFormatString="Shop_View.aspx?ShopID={0}" HeaderText="公司" />
      <asp:BoundColumn DataField="LoginAcc" HeaderText="账号" />
      <asp:BoundColumn DataField="RealName" HeaderText="姓名" />
      <asp:BoundColumn DataField="RegionName" HeaderText="区域" />
      <asp:BoundColumn DataField="IsRecom" HeaderText="推荐" />
      <asp:BoundColumn DataField="Clicked" HeaderText="浏览" />
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
  <p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
