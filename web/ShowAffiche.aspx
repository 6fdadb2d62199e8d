<%@ Page Language="C#" AutoEventWireup="true" Inherits="ShowAffiche" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>网站公告</title></head>
<body>
<form id="form1" runat="server">
  <h2><asp:Label ID="lbltitle" runat="server" /></h2>
  <p>发布时间：<%= adddate %></p>
  <div><%= content %></div>
</form>
</body>
</html>
