<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_SiteUsers" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>会员管理</title></head>
<body>
<form id="form1" runat="server">
  <h2>会员管理</h2>
  <p>
    <asp:HyperLink ID="hlall" runat="server" NavigateUrl="SiteUsers.aspx?action=all">全部会员</asp:HyperLink> |
    <asp:HyperLink ID="hlaudited" runat="server" NavigateUrl="SiteUsers.aspx?action=audited">已审核</asp:HyperLink> |
    <asp:HyperLink ID="hlnoaudited" runat="server" NavigateUrl="SiteUsers.aspx?action=noaudited">未审核</asp:HyperLink>
    (<asp:Label ID="lblnoaudited" runat="server" />) |
    <asp:HyperLink ID="hlgold" runat="server" NavigateUrl="SiteUsers.aspx?action=gold">金牌会员</asp:HyperLink>
    (<asp:Label ID="lblgold" runat="server" />)
  </p>
  <p>用户名：<asp:TextBox ID="TextBox1" runat="server" /> <asp:Button ID="Button3" runat="server" Text="搜索" OnClick="Button3_Click" /></p>
  <p><asp:Label ID="Label2" runat="server" ForeColor="Red" /></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="UserID"
      OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" />
      <asp:BoundColumn DataField="UserID" HeaderText="ID" />
      <asp:HyperLinkColumn DataTextField="LoginAcc" DataNavigateUrlField="UserID" DataNavigateUrlFormatString="User_View.aspx?UserID={0}" HeaderText="用户名" />
      <asp:BoundColumn DataField="RealName" HeaderText="姓名" />
      <asp:BoundColumn DataField="Email" HeaderText="邮箱" />
      <asp:BoundColumn DataField="AddDate" HeaderText="注册时间" />
      <asp:BoundColumn DataField="LoginCounts" HeaderText="登录次数" />
      <asp:BoundColumn DataField="IsAgent" HeaderText="经纪人" />
      <asp:BoundColumn DataField="AgentScore" HeaderText="积分" />
      <asp:BoundColumn DataField="IsAudited" HeaderText="已审核" />
      <asp:TemplateColumn HeaderText="删除">
        <ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="审核">
        <ItemTemplate><asp:CheckBox ID="CheckBox2" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
  <p>
    <asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" />
    <asp:Button ID="Button2" runat="server" Text="审核所选" OnClick="Button2_Click" />
  </p>
</form>
</body>
</html>
