<%@ Page Language="C#" AutoEventWireup="true" Inherits="QiuZu" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>求租信息</title></head>
<body>
<form id="form1" runat="server">
  <uc1:Header ID="Header1" runat="server" />
  <h2>求租信息</h2>
  <p><a href="AddQiuZu.aspx">发布求租信息</a></p>
  <asp:DataList ID="dlbuylist" runat="server">
    <ItemTemplate>
      <a href="ShowWant.aspx?QZID=<%# Eval("QZID") %>"><%# Eval("Title") %></a>
      区域：<%# Eval("Region") %> 户型：<%# Eval("HuXing") %> 租金：<%# Eval("RentPrice").ToString().Replace(",", "") %>
      联系人：<%# Eval("RealName") %> 电话：<%# FilterTel(Eval("Tel").ToString(), Eval("Mobile").ToString()) %>
      发布：<%# Eval("AddDate") %>
    </ItemTemplate>
  </asp:DataList>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
  <uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
