<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_LouPanHuXing" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>楼盘户型图</title></head>
<body>
<form id="form1" runat="server">
  <h2>楼盘户型图</h2>
  <p>共 <asp:Label ID="lblallcount" runat="server" /> 张</p>
  <p><asp:Label ID="Label2" runat="server" ForeColor="Red" /></p>
  <asp:DataGrid ID="dg" runat="server" AutoGenerateColumns="false" DataKeyField="HXID"
    OnDeleteCommand="dg_DeleteCommand" OnItemCreated="dg_ItemCreated" OnPageIndexChanged="dg_PageIndexChanged">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="删"><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:HyperLinkColumn DataTextField="HXID" DataNavigateUrlField="HXID" DataNavigateUrlFormatString="LouPanHuXing_View.aspx?HXID={0}" HeaderText="ID" />
      <asp:BoundColumn DataField="LPName" HeaderText="楼盘" />
      <asp:TemplateColumn HeaderText="图片"><ItemTemplate><a href="../<%# Eval("HXBPic") %>"><img src="../<%# Eval("HXSPic") %>" alt="" width="80" /></a></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="Uploader" HeaderText="上传人" />
      <asp:BoundColumn DataField="AddDate" HeaderText="上传时间" />
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
  <p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
