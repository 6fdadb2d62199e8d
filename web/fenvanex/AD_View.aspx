<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_AD_View" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>广告管理</title></head>
<body>
<form id="form1" runat="server">
<h3>广告管理</h3>
<asp:Label ID="lblMsg" runat="server" />
<asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="ADID" AllowPaging="true" PageSize="20"
  OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
  <Columns>
    <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
    <asp:TemplateColumn HeaderText="编号"><ItemTemplate><a href='ShowAD.aspx?ID=<%# Eval("ADID") %>'><%# Eval("ADNumber") %></a></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="ADPageOn" HeaderText="页面" />
    <asp:BoundColumn DataField="ADPosition" HeaderText="位置" />
    <asp:BoundColumn DataField="ADUser" HeaderText="广告主" />
    <asp:TemplateColumn HeaderText="类型"><ItemTemplate><%# FilterTextorPic(Eval("ADPicUrl").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="Clicked" HeaderText="点击" />
    <asp:BoundColumn DataField="EndDate" HeaderText="到期" />
    <asp:TemplateColumn HeaderText="付款"><ItemTemplate><%# FilterIsPay(Eval("IsPay").ToString()) %></ItemTemplate></asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
<h3>添加广告</h3>
<p>页面：<asp:DropDownList ID="dlpage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dlpage_SelectedIndexChanged" />
位置：<asp:DropDownList ID="dlposition" runat="server" /></p>
<p>广告主：<asp:TextBox ID="tbaduser" runat="server" /> 电话：<asp:TextBox ID="tbphone" runat="server" /></p>
<p>到期日期：<asp:TextBox ID="tbenddate" runat="server" /> (如 2030-12-31)</p>
<p>链接地址：<asp:TextBox ID="tbadurl" runat="server" Text="http://" /></p>
<p>广告文字：<asp:TextBox ID="tbadtext" runat="server" TextMode="MultiLine" /></p>
<p>广告图片：<asp:FileUpload ID="FileUpload1" runat="server" /></p>
<p><asp:CheckBox ID="cbispay" runat="server" Text="已付款" /></p>
<p><asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /></p>
</form>
</body>
</html>
