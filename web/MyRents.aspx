<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyRents" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title>管理出租房</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC1" runat="server" />
<uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
<h2>我的出租房</h2>
<p style="color:red"><%= Tip %></p>
<asp:DataGrid ID="dgUsers" runat="server" AutoGenerateColumns="false" DataKeyField="RentID" OnDeleteCommand="dgUsers_DeleteCommand" OnItemCreated="dgUsers_ItemCreated">
<Columns>
<asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
<asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="标题"><ItemTemplate><a href="showRent.aspx?RentID=<%# Eval("RentID") %>" target="_blank"><%# Eval("Title") %></a> <%# Common.FilterIsAudited(Eval("IsAudited").ToString()) %><%# FilterInfoTop(Eval("IsTop").ToString(), Eval("IsTopEndDate").ToString()) %><%# FilterInfoRecom(Eval("IsRecom").ToString(), Eval("IsRecomEndDate").ToString()) %><%# FilterCom(Eval("RentID").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="AddDate" HeaderText="发布时间" />
<asp:TemplateColumn HeaderText="操作"><ItemTemplate><a href="AddRent.aspx?ID=<%# Eval("RentID") %>">修改</a> <%# FilterSelled(Eval("IsHired").ToString(), Eval("RentID").ToString()) %><%# FilterRecom(Eval("IsAgentRecom").ToString(), Eval("RentID").ToString()) %> <%# ShowTopText(Eval("IsTop").ToString(), Eval("IsTopEndDate").ToString()) %> <%# ShowRecomText(Eval("IsRecom").ToString(), Eval("IsRecomEndDate").ToString()) %></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
<p><asp:Button ID="Button1" runat="server" Text="刷新所选房源" OnClick="Button1_Click" /></p>
<p>置顶、火急房源请联系客服：<%= SiteTel %></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
