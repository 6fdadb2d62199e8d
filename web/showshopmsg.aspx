<%@ Page Language="C#" AutoEventWireup="true" Inherits="showshopmsg" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title><%= subContent %></title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC1" runat="server" />
<uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
<h2>查看留言</h2>
<p>邮箱：<%= mail %><br>时间：<%= adate %></p>
<div><%= content %></div>
<p><a href="MyMsgBox.aspx">返回留言列表</a></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
