<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_Shop_View" %>
<%@ Register Assembly="FreeTextBox" Namespace="FreeTextBoxControls" TagPrefix="FTB" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>店铺详情</title></head>
<body>
<form id="form1" runat="server">
  <h2>店铺详情</h2>
  <p><asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></p>
  店铺ID：<asp:Label ID="lblshopid" runat="server" /><br />
  用户ID：<asp:HyperLink ID="hluserid" runat="server" /><br />
  公司：<asp:TextBox ID="tbcompany" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbcompany" ErrorMessage="必填" /><br />
  区域：<asp:DropDownList ID="ddlregion" runat="server" /><br />
  地址：<asp:TextBox ID="tbaddress" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbaddress" ErrorMessage="必填" /><br />
  简介：<FTB:FreeTextBox ID="tbintro" runat="server" /><br />
  小图：<asp:TextBox ID="tbspic" runat="server" /><br />
  大图：<asp:TextBox ID="tbbpic" runat="server" /><br />
  浏览：<asp:TextBox ID="tbclick" runat="server" /><br />
  <asp:CheckBox ID="cbisrecom" runat="server" Text="推荐" /> 推荐到期：<asp:TextBox ID="tbisrecomenddate" runat="server" /><br />
  <asp:Button ID="btnAdd" runat="server" Text="修改" OnClick="btnAdd_Click" />
  <asp:Button ID="btnCancel" runat="server" Text="返回" CausesValidation="false" OnClick="btnCancel_Click" />
</form>
</body>
</html>
