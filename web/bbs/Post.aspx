<%@ Page Language="C#" AutoEventWireup="true" Inherits="BBS_Post" %>
<%@ Register Src="~/bbs/BBSHeader.ascx" TagName="BBSHeader" TagPrefix="uc1" %>
<%@ Register Src="~/bbs/BBSFooterl.ascx" TagName="BBSFooterl" TagPrefix="uc1" %>
<%@ Register Assembly="FreeTextBox" Namespace="FreeTextBoxControls" TagPrefix="FTB" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>发表新贴</title></head>
<body>
<form id="form1" runat="server">
  <uc1:BBSHeader ID="BBSHeader1" runat="server" />
  <div><%= Msg %></div>
  <div><%= Current %></div>
  <p>版块：<asp:DropDownList ID="ddlclass" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlclass_SelectedIndexChanged" />
     <asp:DropDownList ID="ddlsubclass" runat="server" /></p>
  <p>标题：<asp:TextBox ID="TextBox2" runat="server" MaxLength="100" Columns="60" />
     <asp:RequiredFieldValidator ID="rfvtitle" runat="server" ControlToValidate="TextBox2" ErrorMessage="请填写标题" /></p>
  <p>来源：<asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
       <asp:ListItem Value="原创" Selected="True">原创</asp:ListItem>
       <asp:ListItem Value="转贴">转贴</asp:ListItem>
     </asp:RadioButtonList></p>
  <p>内容：<FTB:FreeTextBox ID="FreeTextBox1" runat="server" /></p>
  <p><asp:Button ID="btnreply" runat="server" Text="发表" OnClick="btnreply_Click" /></p>
  <uc1:BBSFooterl ID="BBSFooterl1" runat="server" />
</form>
</body>
</html>
