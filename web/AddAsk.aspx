<%@ Page Language="C#" AutoEventWireup="true" Inherits="AddAsk" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>我要提问</title></head>
<body>
<form id="form1" runat="server">
  <h2>我要提问</h2>
  <p><a href="AskCenter.aspx">专家答疑</a> | <a href="MyAsk.aspx">我的提问</a></p>
  <p>标题：<asp:TextBox ID="tbtitle" runat="server" Columns="50" />
    <asp:RequiredFieldValidator ID="rfvtitle" runat="server" ControlToValidate="tbtitle" ErrorMessage="请填写标题" /></p>
  <p>分类：<asp:DropDownList ID="ddlclass" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlclass_SelectedIndexChanged" />
    子分类：<asp:DropDownList ID="ddlsubclass" runat="server" />
    <asp:RequiredFieldValidator ID="rfvsubclass" runat="server" ControlToValidate="ddlsubclass" ErrorMessage="请选择分类" /></p>
  <p>内容：<asp:TextBox ID="tbcontent" runat="server" TextMode="MultiLine" Rows="8" Columns="60" />
    <asp:RequiredFieldValidator ID="rfvcontent" runat="server" ControlToValidate="tbcontent" ErrorMessage="请填写内容" /></p>
  <asp:Button ID="btnok" runat="server" Text="提交问题" OnClick="btnok_Click" />
  <asp:Label ID="lblMsg" runat="server" />
</form>
</body>
</html>
