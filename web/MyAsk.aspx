<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyAsk" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>我的提问</title></head>
<body>
<form id="form1" runat="server">
  <h2>我的提问</h2>
  <p><a href="AddAsk.aspx">我要提问</a> | <a href="AskCenter.aspx">专家答疑</a></p>
  <p><%= Tip %></p>
  <asp:DataGrid ID="dgUsers" runat="server" AutoGenerateColumns="false" DataKeyField="NewsID"
      OnDeleteCommand="dgUsers_DeleteCommand" OnItemCreated="dgUsers_ItemCreated">
    <Columns>
      <asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
      <asp:TemplateColumn HeaderText="选择">
        <ItemTemplate><asp:RadioButton ID="RadioButton1" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="问题">
        <ItemTemplate><a href='ShowAsk.aspx?AskID=<%# Eval("NewsID") %>'><%# Eval("Title") %></a></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="状态">
        <ItemTemplate><%# FilterIsFinished(Eval("IsFinish").ToString()) %></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="AddDate" HeaderText="提问时间" />
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
  <asp:Button ID="Button1" runat="server" Text="标志为已解决" OnClick="Button1_Click" />
  <asp:Button ID="Button2" runat="server" Text="标志为未解决" OnClick="Button2_Click" />
</form>
</body>
</html>
