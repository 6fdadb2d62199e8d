<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_RentInfo" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>出租信息管理</title></head>
<body>
<form id="form1" runat="server">
  <h2>出租信息管理</h2>
  <p>未审核 <asp:Label ID="lblnoaudited" runat="server" /> 条，今日 <asp:Label ID="lbltoday" runat="server" /> 条，推荐 <asp:Label ID="lblrecom" runat="server" /> 条，置顶 <asp:Label ID="lbltop" runat="server" /> 条</p>
  <p><asp:HyperLink ID="hlall" runat="server" NavigateUrl="RentInfo.aspx?action=all" Text="全部" />
   | <asp:HyperLink ID="hltoday" runat="server" NavigateUrl="RentInfo.aspx?action=today" Text="今日" />
   | <asp:HyperLink ID="hlaudited" runat="server" NavigateUrl="RentInfo.aspx?action=audited" Text="已审核" />
   | <asp:HyperLink ID="hlnoaudited" runat="server" NavigateUrl="RentInfo.aspx?action=noaudited" Text="未审核" />
   | <asp:HyperLink ID="hlrecom" runat="server" NavigateUrl="RentInfo.aspx?action=recom" Text="已推荐" />
   | <asp:HyperLink ID="hlnorecom" runat="server" NavigateUrl="RentInfo.aspx?action=norecom" Text="未推荐" />
   | <asp:HyperLink ID="hltop" runat="server" NavigateUrl="RentInfo.aspx?action=top" Text="已置顶" />
   | <asp:HyperLink ID="hlnotop" runat="server" NavigateUrl="RentInfo.aspx?action=notop" Text="未置顶" /></p>
  <p>按月份：<asp:DropDownList ID="ddlmonth" runat="server" /> <asp:Button ID="Button3" runat="server" Text="查看" OnClick="Button3_Click" /></p>
  <p>搜索：<asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem>按ID</asp:ListItem><asp:ListItem>按标题</asp:ListItem></asp:DropDownList>
   <asp:TextBox ID="TextBox1" runat="server" /> <asp:Button ID="btnsearch" runat="server" Text="搜索" OnClick="btnsearch_Click" /></p>
  <p><asp:Label ID="Label2" runat="server" ForeColor="Red" /></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="RentID"
    OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="删"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="审"><ItemTemplate><asp:CheckBox ID="CheckBox2" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="RentID" HeaderText="ID" />
      <asp:HyperLinkColumn DataTextField="Title" DataNavigateUrlField="RentID" DataNavigateUrlFormatString="Rent_View.aspx?RentID={0}" HeaderText="标题" />
      <asp:BoundColumn DataField="LoginAcc" HeaderText="用户" />
      <asp:BoundColumn DataField="IsAudited" HeaderText="审核" />
      <asp:BoundColumn DataField="IsTop" HeaderText="置顶" />
      <asp:BoundColumn DataField="IsRecom" HeaderText="推荐" />
      <asp:BoundColumn DataField="AddDate" HeaderText="发布时间" />
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
  <p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="审核所选" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
