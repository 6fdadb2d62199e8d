<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyTGLP" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>我的楼盘团购</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<p><a href="UserCenter.aspx">会员中心</a> &gt; 我的楼盘团购</p>
<asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" DataKeyField="TGID" OnPageIndexChanged="dg_PageIndexChanged">
  <Columns>
    <asp:TemplateColumn HeaderText="楼盘"><ItemTemplate><a href="<%# FormatUrl.LouPanContentUrl(Eval("LPID").ToString()) %>"><%# Eval("LPName") %></a></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="类型"><ItemTemplate><%# FilterType(Eval("UType").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="HuXing" HeaderText="户型" />
    <asp:BoundColumn DataField="UName" HeaderText="姓名" />
    <asp:BoundColumn DataField="UTel" HeaderText="电话" />
    <asp:BoundColumn DataField="AddDate" HeaderText="报名时间" />
  </Columns>
</asp:DataGrid>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
