<%@ Page Language="C#" AutoEventWireup="true" Inherits="pub_non" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>匿名发布</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2>不注册直接发布信息</h2>
<p><a href="AddRent_Anon.aspx">发布出租</a> | <a href="AddSell_Anon.aspx">发布出售</a> | <a href="AddQiuZu_Anon.aspx">发布求租</a> | <a href="AddBuy_Anon.aspx">发布求购</a></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
