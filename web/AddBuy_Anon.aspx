<%@ Page Language="C#" AutoEventWireup="true" Inherits="AddBuy_Anon" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Assembly="FreeTextBox" Namespace="FreeTextBoxControls" TagPrefix="FTB" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>免注册发布求购信息</title></head>
<body>
<form id="form1" runat="server">
  <uc1:Header ID="Header1" runat="server" />
  <h2>免注册发布求购信息</h2>
  <p style="color:red"><%= Tip %></p>
  <p>标题：<asp:TextBox ID="tbtitle" runat="server" MaxLength="40" />
    <asp:RequiredFieldValidator ID="rfvtitle" runat="server" ControlToValidate="tbtitle" ErrorMessage="请填写标题" /></p>
  <p>区域：<asp:TextBox ID="tbregions" runat="server" MaxLength="25" />
    <asp:RequiredFieldValidator ID="rfvregions" runat="server" ControlToValidate="tbregions" ErrorMessage="请填写区域" /></p>
  <p>户型：<asp:RadioButtonList ID="rbhuxing" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Selected="True">一室一厅</asp:ListItem><asp:ListItem>二室一厅</asp:ListItem><asp:ListItem>二室二厅</asp:ListItem><asp:ListItem>三室一厅</asp:ListItem><asp:ListItem>三室二厅</asp:ListItem><asp:ListItem>四室以上</asp:ListItem></asp:RadioButtonList></p>
  <p>类型：<asp:RadioButtonList ID="rbleixing" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Selected="True">住宅</asp:ListItem><asp:ListItem>公寓</asp:ListItem><asp:ListItem>别墅</asp:ListItem><asp:ListItem>写字楼</asp:ListItem><asp:ListItem>商铺</asp:ListItem></asp:RadioButtonList></p>
  <p>楼层：最低 <asp:TextBox ID="tbfloor" runat="server" Columns="3" /> 楼，最高 <asp:TextBox ID="tbtopfloors" runat="server" Columns="3" /> 楼</p>
  <p>价格：不超过 <asp:TextBox ID="tbprice" runat="server" Columns="6" /> 万元（0为面议）</p>
  <p>面积：不小于 <asp:TextBox ID="tbsize" runat="server" Columns="6" /> 平方米</p>
  <p>房龄：不超过 <asp:TextBox ID="tbhouseage" runat="server" Columns="3" /> 年</p>
  <p>方位：<asp:TextBox ID="tbfangwei" runat="server" MaxLength="25" /></p>
  <p>房产证：<asp:RadioButtonList ID="rbfcz" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Selected="True">有房产证</asp:ListItem><asp:ListItem>无所谓</asp:ListItem></asp:RadioButtonList></p>
  <p>有效期：<asp:RadioButtonList ID="rbavai" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Selected="True">一个月</asp:ListItem><asp:ListItem>三个月</asp:ListItem><asp:ListItem>半年</asp:ListItem><asp:ListItem>一年</asp:ListItem></asp:RadioButtonList></p>
  <p>详细说明：<FTB:FreeTextBox ID="FreeTextBox1" runat="server" /></p>
  <h3>联系方式</h3>
  <p>联系人：<asp:TextBox ID="tbuname" runat="server" MaxLength="10" />
    <asp:RequiredFieldValidator ID="rfvuname" runat="server" ControlToValidate="tbuname" ErrorMessage="请填写联系人" /></p>
  <p>电话：<asp:TextBox ID="tbtel" runat="server" MaxLength="15" /></p>
  <p>手机：<asp:TextBox ID="tbmobile" runat="server" MaxLength="15" /></p>
  <p>Email：<asp:TextBox ID="tbemail" runat="server" MaxLength="25" /></p>
  <p><asp:Button ID="btnOK" runat="server" Text="发布" OnClick="btnOK_Click" /></p>
  <uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
