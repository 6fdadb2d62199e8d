<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyBBSPost" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>我的论坛贴子</title></head>
<body>
<form id="form1" runat="server">
  <h3>我的论坛贴子</h3>
  <div><%= Tip %></div>
  <p><a href="bbs/Default.aspx">论坛首页</a> <a href="bbs/Post.aspx">发表新贴</a></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="Bid">
    <Columns>
      <asp:BoundColumn DataField="Bid" HeaderText="编号" />
      <asp:BoundColumn DataField="Title" HeaderText="标题" />
      <asp:TemplateColumn HeaderText="版块">
        <ItemTemplate><%# Eval("CName") %> - <%# Eval("SName") %></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="AddDate" HeaderText="发表时间" />
      <asp:TemplateColumn HeaderText="回复数">
        <ItemTemplate><%# ReturnReplyCounts(Convert.ToInt64(Eval("Bid"))) %></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="查看">
        <ItemTemplate><%# FilterLookUrl(Eval("Bid").ToString(), Eval("IsAudited").ToString()) %></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="编辑">
        <ItemTemplate><a href='bbs/bbs_view.aspx?Bid=<%# Eval("Bid") %>'>编辑</a></ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
</form>
</body>
</html>
