<%@ Page Language="C#" AutoEventWireup="true" Inherits="MySells" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>管理二手房</title></head>
<body>
<form id="form1" runat="server">
<uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
<h2>我的二手房</h2>
<p style="color:red"><%= Tip %></p>
<asp:DataGrid ID="dgUsers" runat="server" AutoGenerateColumns="false" DataKeyField="SellID"
  OnDeleteCommand="dgUsers_DeleteCommand" OnItemCreated="dgUsers_ItemCreated">
  <Columns>
    <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
    <asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="标题"><ItemTemplate><a href="<%# FormatUrl.SellContentUrl(Convert.ToInt64(Eval("SellID"))) %>" target="_blank"><%# Eval("Title") %></a><%# FilterCom(Eval("SellID").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="SellPrice" HeaderText="售价(万)" />
    <asp:BoundColumn DataField="AddDate" HeaderText="发布时间" />
    <asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# FilterSelled(Eval("IsSelled").ToString(), Eval("SellID").ToString()) %><%# FilterRecom(Eval("IsAgentRecom").ToString(), Eval("SellID").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="修改"><ItemTemplate><a href="AddSell.aspx?ID=<%# Eval("SellID") %>">修改</a></ItemTemplate></asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
<p><asp:Button ID="Button1" runat="server" Text="刷新所选房源" OnClick="Button1_Click" /> 客服电话：<%= SiteTel %></p>
</form>
</body>
</html>
