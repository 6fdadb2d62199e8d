<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_News" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>资讯管理</title></head>
<body>
<form id="form1" runat="server">
  <h2>资讯/问答管理</h2>
  <p>
    <asp:HyperLink ID="hlall" runat="server" NavigateUrl="News.aspx?action=all" Text="全部" />
    <asp:HyperLink ID="hlaudited" runat="server" NavigateUrl="News.aspx?action=audited" Text="已审核" />
    <asp:HyperLink ID="hlnoaudited" runat="server" NavigateUrl="News.aspx?action=noaudited" Text="未审核" />
    (<asp:Label ID="lblnoaudited" runat="server" />)
    <asp:HyperLink ID="hlrecom" runat="server" NavigateUrl="News.aspx?action=recom" Text="已推荐" />
    (<asp:Label ID="lblrecom" runat="server" />)
    <asp:HyperLink ID="hlnorecom" runat="server" NavigateUrl="News.aspx?action=norecom" Text="未推荐" />
    | <a href="AddNews.aspx">添加资讯</a>
  </p>
  <p>资讯ID：<asp:TextBox ID="tbnewsid" runat="server" /><asp:Button ID="btnsearchnews" runat="server" Text="查找" OnClick="btnsearchnews_Click" /></p>
  <asp:Label ID="Label2" runat="server" />
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="NewsID"
      OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="删">
        <ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="审">
        <ItemTemplate><asp:CheckBox ID="CheckBox2" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="NewsID" HeaderText="ID" />
      <asp:TemplateColumn HeaderText="标题">
        <ItemTemplate><a href='News_View.aspx?NewsID=<%# Eval("NewsID") %>'><%# Eval("Title") %></a>
          <%# FilterHeadLine(Eval("IsHeadLine").ToString()) %><%# Common.FilterIsRecom(Eval("IsRecom").ToString()) %><%# Common.FilterIsAudited(Eval("IsAudited").ToString()) %></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="ClassName" HeaderText="分类" />
      <asp:BoundColumn DataField="SubClassName" HeaderText="子分类" />
      <asp:BoundColumn DataField="AddDate" HeaderText="时间" />
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
  <asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" />
  <asp:Button ID="Button2" runat="server" Text="审核所选" OnClick="Button2_Click" />
</form>
</body>
</html>
