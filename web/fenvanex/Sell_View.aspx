<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_Sell_View" %>
<%@ Register Assembly="MagicAjax" Namespace="MagicAjax.UI.Controls" TagPrefix="ajax" %>
<%@ Register Assembly="FreeTextBox" Namespace="FreeTextBoxControls" TagPrefix="FTB" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>出售信息详情</title></head>
<body>
<form id="form1" runat="server">
  <h2>出售信息详情</h2>
  <p><asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></p>
  <table>
  <tr><td>ID</td><td><asp:Label ID="lblsellid" runat="server" /> 编号 <asp:Label ID="lblnumber" runat="server" /></td></tr>
  <tr><td>用户</td><td><asp:HyperLink ID="hluserid" runat="server" /></td></tr>
  <tr><td>IP</td><td><asp:TextBox ID="tbuserip" runat="server" /></td></tr>
  <tr><td>标题</td><td><asp:TextBox ID="tbtitle" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbtitle" ErrorMessage="请填写标题" /></td></tr>
  <tr><td>小区</td><td><asp:TextBox ID="tbquartername" runat="server" /></td></tr>
  <tr><td>面积</td><td><asp:TextBox ID="tbsize" runat="server" /></td></tr>
  <tr><td>地址</td><td><asp:TextBox ID="tbaddress" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbaddress" ErrorMessage="请填写地址" /></td></tr>
  <tr><td>区域</td><td><ajax:AjaxPanel ID="AjaxPanel1" runat="server"><asp:DropDownList ID="ddlregion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlclass_SelectedIndexChanged" /> <asp:DropDownList ID="ddlarea" runat="server" /></ajax:AjaxPanel></td></tr>
  <tr><td>户型</td><td><asp:TextBox ID="tbhuxing" runat="server" /></td></tr>
  <tr><td>朝向</td><td><asp:TextBox ID="tbfanwei" runat="server" /></td></tr>
  <tr><td>房龄</td><td><asp:TextBox ID="tbage" runat="server" /></td></tr>
  <tr><td>房产证</td><td><asp:TextBox ID="tbfcz" runat="server" /></td></tr>
  <tr><td>楼层</td><td><asp:TextBox ID="tbfloors" runat="server" /> / <asp:TextBox ID="tbtopfloors" runat="server" /></td></tr>
  <tr><td>类型</td><td><asp:TextBox ID="tbleixing" runat="server" /></td></tr>
  <tr><td>售价(万)</td><td><asp:TextBox ID="tbrentprice" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="tbrentprice" ErrorMessage="请填写售价" /></td></tr>
  <tr><td>价格可议</td><td><asp:CheckBox ID="cbisabso" runat="server" /></td></tr>
  <tr><td>付款方式</td><td><asp:TextBox ID="tbpaytype" runat="server" /></td></tr>
  <tr><td>装修</td><td><asp:TextBox ID="tbzhuangxiu" runat="server" /></td></tr>
  <tr><td>剩余</td><td><asp:DropDownList ID="ddlhasleft" runat="server"><asp:ListItem Value="False">无</asp:ListItem><asp:ListItem Value="True">有</asp:ListItem></asp:DropDownList></td></tr>
  <tr><td>家具</td><td><asp:TextBox ID="tbjiaju" runat="server" /></td></tr>
  <tr><td>交通</td><td><asp:TextBox ID="tbjiaotong" runat="server" /></td></tr>
  <tr><td>有效期(天)</td><td><asp:TextBox ID="tbavaidate" runat="server" /></td></tr>
  <tr><td>详细</td><td><FTB:FreeTextBox ID="tbdetails" runat="server" /></td></tr>
  <tr><td>发布时间</td><td><asp:TextBox ID="tbDate" runat="server" /></td></tr>
  <tr><td>已成交</td><td><asp:CheckBox ID="cbisselled" runat="server" /></td></tr>
  <tr><td>小图</td><td><asp:TextBox ID="tbspic" runat="server" /></td></tr>
  <tr><td>大图</td><td><asp:TextBox ID="tbbpic" runat="server" /></td></tr>
  <tr><td>已审核</td><td><asp:CheckBox ID="cbisaudited" runat="server" /></td></tr>
  <tr><td>点击</td><td><asp:TextBox ID="tbclick" runat="server" /></td></tr>
  <tr><td>经纪人推荐</td><td><asp:TextBox ID="tbisagentrecom" runat="server" /></td></tr>
  </table>
  <p><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" /> <asp:Button ID="btnCancel" runat="server" Text="返回" OnClick="btnCancel_Click" CausesValidation="false" /></p>
</form>
</body>
</html>
