<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyMsgBox" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title>我的留言</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC1" runat="server" />
<uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
<h2>我的留言</h2>
<p style="color:red"><%= Tip %></p>
<asp:DataGrid ID="dgUsers" runat="server" AutoGenerateColumns="false" DataKeyField="MsgID" OnDeleteCommand="dgUsers_DeleteCommand" OnItemCreated="dgUsers_ItemCreated">
<Columns>
<asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
<asp:TemplateColumn HeaderText="留言"><ItemTemplate><a href="showshopmsg.aspx?MsgID=<%# Eval("MsgID") %>"><%# Common.myStringWidthoutDot(Eval("Msg").ToString(), 30) %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Email" HeaderText="邮箱" />
<asp:BoundColumn DataField="AddDate" HeaderText="时间" />
<asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# Common.FilterMsgIsRead(Eval("IsRead").ToString()) %></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
