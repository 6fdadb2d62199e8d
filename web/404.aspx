<%@ Page Language="C#" AutoEventWireup="true" Inherits="_404" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>页面不存在</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<h2>对不起，您访问的页面不存在或信息已被删除</h2>
<p><a href="Default.aspx">返回首页</a></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
