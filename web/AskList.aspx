<%@ Page Language="C#" AutoEventWireup="true" Inherits="AskList" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Searcher_Ask.ascx" TagName="Searcher_Ask" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AskClassList.ascx" TagName="AskClassList" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= PageTitle %></title></head>
<body>
<form id="form1" runat="server">
  <uc1:Header ID="Header1" runat="server" />
  <uc1:LoginUC ID="LoginUC1" runat="server" />
  <p><a href="AskCenter.aspx">专家答疑</a><%= Current %> | <a href="AddAsk.aspx">我要提问</a></p>
  <uc1:Searcher_Ask ID="Searcher_Ask1" runat="server" />
  <uc1:AskClassList ID="AskClassList1" runat="server" />
  <asp:DataList ID="dlsubclass" runat="server" RepeatDirection="Horizontal">
    <ItemTemplate><a href='AskList.aspx?Sid=<%# Eval("SubClassID") %>'><%# Eval("SubClassName") %></a></ItemTemplate>
  </asp:DataList>
  <asp:DataList ID="dllist" runat="server">
    <ItemTemplate>
      <a href='ShowAsk.aspx?AskID=<%# Eval("NewsID") %>'><%# Eval("Title") %></a>
      [<%# Eval("ClassName") %>/<%# Eval("SubClassName") %>]
      <%# FilterAuthor(Eval("UserID").ToString(), Eval("UserIP").ToString()) %>
      <%# Eval("AddDate", "{0:yyyy-MM-dd}") %>
    </ItemTemplate>
  </asp:DataList>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
  <uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
