<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_AddNews" %>
<%@ Register Assembly="FreeTextBox" Namespace="FreeTextBoxControls" TagPrefix="FTB" %>
<%@ Register Assembly="MagicAjax" Namespace="MagicAjax.UI.Controls" TagPrefix="ajax" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加资讯</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
  <h2>添加资讯</h2>
  <p>标题：<asp:TextBox ID="tbtitle" runat="server" Columns="50" />
    <asp:RequiredFieldValidator ID="rfvtitle" runat="server" ControlToValidate="tbtitle" ErrorMessage="请填写标题" />
    颜色：<asp:DropDownList ID="DropDownList1" runat="server" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged">
      <asp:ListItem Value="">默认</asp:ListItem>
      <asp:ListItem Value="#FF0000">红色</asp:ListItem>
      <asp:ListItem Value="#0000FF">蓝色</asp:ListItem>
      <asp:ListItem Value="#008000">绿色</asp:ListItem>
    </asp:DropDownList></p>
  <ajax:AjaxPanel ID="AjaxPanel1" runat="server">
    <p>分类：<asp:DropDownList ID="ddlclass" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlclass_SelectedIndexChanged" />
      子分类：<asp:DropDownList ID="ddlsubclass" runat="server" /></p>
  </ajax:AjaxPanel>
  <p>导读：<asp:TextBox ID="tbdes" runat="server" Columns="50" /></p>
  <p>内容：<FTB:FreeTextBox ID="FreeTextBox1" runat="server" /></p>
  <p>图片：<input type="file" id="File1" runat="server" /> <input type="file" id="File2" runat="server" /> <input type="file" id="File3" runat="server" /><br />
    <input type="file" id="File4" runat="server" /> <input type="file" id="File5" runat="server" /> <input type="file" id="File6" runat="server" /></p>
  <p>小图：<asp:TextBox ID="tbspic" runat="server" /> 大图：<asp:TextBox ID="tbbpic" runat="server" /></p>
  <p><asp:CheckBox ID="cbrecom" runat="server" Text="推荐" /> <asp:CheckBox ID="cbhead" runat="server" Text="头条" /></p>
  <asp:Button ID="btnOK" runat="server" Text="添加" OnClick="btnOK_Click" />
  <asp:Label ID="lblMsg" runat="server" />
</form>
</body>
</html>
