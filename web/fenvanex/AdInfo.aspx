<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_AdInfo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>广告位</title></head>
<body>
<form id="form1" runat="server">
<h3>广告位</h3>
<p>广告服务页面：<asp:HyperLink ID="HyperLink2" runat="server" /></p>
<asp:Label ID="Label2" runat="server" />
<asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="ADPID" AllowPaging="true" PageSize="20"
  OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
  <Columns>
    <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
    <asp:BoundColumn DataField="ADPageOn" HeaderText="页面" />
    <asp:BoundColumn DataField="ADPosition" HeaderText="位置" />
    <asp:BoundColumn DataField="ADSize" HeaderText="尺寸(宽,高)" />
    <asp:BoundColumn DataField="ADPrice" HeaderText="价格(积分/月)" />
    <asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# FilterStatus(Eval("Status").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="调用代码"><ItemTemplate><%# Server.HtmlEncode(FilterVote(Eval("ADPageOn").ToString(), Eval("ADPosition").ToString())) %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="查看"><ItemTemplate><a href='AdInfo.aspx?ID=<%# Eval("ADPID") %>'>查看</a></ItemTemplate></asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
<h3>广告位资料</h3>
<p>页面：<asp:TextBox ID="tbadpage" runat="server" /> 位置：<asp:TextBox ID="tbadposition" runat="server" /></p>
<p>宽：<asp:TextBox ID="tblong" runat="server" Columns="5" /> 高：<asp:TextBox ID="tbwidth" runat="server" Columns="5" /> 价格(积分/月)：<asp:TextBox ID="tbadprice" runat="server" Columns="5" /></p>
<p>样图：<asp:FileUpload ID="FileUpload1" runat="server" /> <asp:TextBox ID="tbpre" runat="server" /></p>
<p>说明：<asp:TextBox ID="adintro" runat="server" TextMode="MultiLine" /></p>
<p><asp:CheckBox ID="cbstatus" runat="server" Text="可申请" /></p>
<p><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" /></p>
</form>
</body>
</html>
