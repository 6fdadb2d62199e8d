<%@ Page Language="C#" AutoEventWireup="true" Inherits="BBS_Default" %>
<%@ Register Src="~/bbs/BBSHeader.ascx" TagName="BBSHeader" TagPrefix="uc1" %>
<%@ Register Src="~/bbs/BBSFooterl.ascx" TagName="BBSFooterl" TagPrefix="uc1" %>
<%@ Register Src="~/bbs/BBSTopAll.ascx" TagName="BBSTopAll" TagPrefix="uc1" %>
<%@ Register Src="~/bbs/BBSClassList.ascx" TagName="BBSClassList" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>论坛首页</title></head>
<body>
<form id="form1" runat="server">
  <uc1:BBSHeader ID="BBSHeader1" runat="server" />
  <uc1:BBSClassList ID="BBSClassList1" runat="server" />
  <uc1:BBSTopAll ID="BBSTopAll1" runat="server" />
  <h3>最新贴子</h3>
  <asp:DataList ID="dlpsotlist" runat="server">
    <ItemTemplate>
      <a href='<%# FormatUrl.BBSContentUrl(Eval("Bid").ToString()) %>'><%# Eval("Title") %></a>
      [<a href='<%# FormatUrl.BBSSubClassUrl(Eval("Sid").ToString()) %>'><%# Eval("SName") %></a>]
      作者：<%# FilterUser(Eval("Uid").ToString(), Eval("Uip").ToString()) %>
      回复：<%# Eval("ReplyCounts") %> 点击：<%# Eval("Clicked") %> 发表：<%# Eval("AddDate") %>
      最后回复：<%# Eval("LastReplyUser") %>
    </ItemTemplate>
  </asp:DataList>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
  <uc1:BBSFooterl ID="BBSFooterl1" runat="server" />
</form>
</body>
</html>
