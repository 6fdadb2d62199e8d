<%@ Page Language="C#" AutoEventWireup="true" Inherits="ShowAsk" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= PageTitle %></title></head>
<body>
<form id="form1" runat="server">
  <p><a href="AskCenter.aspx">专家答疑</a><%= Current %></p>
  <h2><asp:Label ID="lbltitle" runat="server" /></h2>
  <p>时间：<%= adddate %> 浏览：<%= clicked %></p>
  <div><%= content %></div>
  <h3>回答</h3>
  <asp:DataList ID="dlreply" runat="server">
    <ItemTemplate>
      <div><%# Eval("Content") %></div>
      <p>回答者：<%# FilterAuthor(Eval("UserID").ToString(), Eval("UserIP").ToString()) %> <%# Eval("AddDate") %></p>
    </ItemTemplate>
  </asp:DataList>
  <p>上一篇：<%= PreNews %> 下一篇：<%= NextNews %></p>
  <h3>我来回答</h3>
  <p>用户名：<asp:Label ID="lblname" runat="server" /><asp:TextBox ID="tbreplyname" runat="server" />
    <asp:Label ID="lblpwd" runat="server" Text="密码：" /><asp:TextBox ID="tbreplypwd" runat="server" TextMode="Password" />
    （不填则匿名回答）</p>
  <p><asp:TextBox ID="tbReplyContent" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></p>
  <asp:Label ID="Label1" runat="server" Visible="false" />
  <asp:Label ID="Label2" runat="server" Visible="false" />
  <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/images/reply.gif" AlternateText="提交回答" OnClick="ImageButton1_Click" />
</form>
</body>
</html>
