<%@ Page Language="C#" AutoEventWireup="true" Inherits="pub" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>发布信息</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2>发布信息</h2>
<p><a href="AddRent.aspx">发布出租</a> | <a href="AddSell.aspx">发布出售</a></p>
<p><a href="<%= QZUrl %>"><asp:Image ID="imqz" runat="server" AlternateText="发布求租" /></a>
<a href="<%= QGUrl %>"><asp:Image ID="imqg" runat="server" AlternateText="发布求购" /></a></p>
<p><a href="pub_non.aspx">不注册直接发布</a></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
