<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyRentComments" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8"><title>出租房评论</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC1" runat="server" />
<uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
<h2>出租房评论</h2>
<asp:DataGrid ID="dlsellcom" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="房源"><ItemTemplate><a href="showRent.aspx?RentID=<%# Eval("RentID") %>" target="_blank"><%# Eval("Title") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="UserContent" HeaderText="评论内容" />
<asp:BoundColumn DataField="LoginAcc" HeaderText="评论人" />
<asp:BoundColumn DataField="AddDate" HeaderText="时间" />
</Columns>
</asp:DataGrid>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
