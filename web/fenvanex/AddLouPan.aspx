<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_AddLouPan" %>
<%@ Register Assembly="FreeTextBox" Namespace="FreeTextBoxControls" TagPrefix="FTB" %>
<%@ Register Assembly="MagicAjax" Namespace="MagicAjax.UI.Controls" TagPrefix="ajax" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加楼盘</title>
<script type="text/javascript">
function CheckLouPanExist(name) {
  var msg = document.getElementById('lpmsg');
  if (name == '') { msg.innerHTML = ''; return false; }
  admin_AddLouPan.ValidateLouPan(name, function (res) {
    msg.innerHTML = res.value == 1 ? '该楼盘已存在，请勿重复添加' : '该楼盘可以添加';
  });
  return true;
}
</script>
</head>
<body>
<form id="form1" runat="server">
<h2>添加楼盘</h2>
<p><asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></p>
<p>楼盘名称：<asp:TextBox ID="tbname" runat="server" MaxLength="30" /> <span id="lpmsg"></span>
<asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="tbname" ErrorMessage="请输入楼盘名称" Display="Dynamic" /></p>
<p>类型：<asp:DropDownList ID="ddlleixing" runat="server">
  <asp:ListItem>住宅</asp:ListItem><asp:ListItem>别墅</asp:ListItem><asp:ListItem>公寓</asp:ListItem><asp:ListItem>写字楼</asp:ListItem><asp:ListItem>商铺</asp:ListItem><asp:ListItem>城中村</asp:ListItem>
</asp:DropDownList></p>
<ajax:AjaxPanel ID="AjaxPanel1" runat="server">
<p>区域：<asp:DropDownList ID="ddlregion" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="ddlregion_SelectedIndexChanged" />
地段：<asp:DropDownList ID="ddlarea" runat="server" /></p>
</ajax:AjaxPanel>
<p>地址：<asp:TextBox ID="tbaddress" runat="server" MaxLength="100" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbaddress" ErrorMessage="请输入楼盘地址" Display="Dynamic" /></p>
<p>参考均价：<asp:TextBox ID="tbprice" runat="server" MaxLength="8" />元/平方米
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbprice" Operator="DataTypeCheck" Type="Integer" ErrorMessage="均价须为整数" Display="Dynamic" /></p>
<p>开发商：<asp:TextBox ID="tbkfs" runat="server" MaxLength="100" /></p>
<p>工程进度：<asp:TextBox ID="tbjindu" runat="server" MaxLength="20" /> 开盘日期：<asp:TextBox ID="tbkaipandate" runat="server" MaxLength="15" /> 交房日期：<asp:TextBox ID="tbjiaofangdate" runat="server" MaxLength="15" /></p>
<p>占地面积：<asp:TextBox ID="tballsize" runat="server" MaxLength="50" /> 总套数：<asp:TextBox ID="tballcounts" runat="server" MaxLength="20" /> 可售套数：<asp:TextBox ID="tbkeshou" runat="server" MaxLength="20" /></p>
<p>容积率：<asp:TextBox ID="tbrongji" runat="server" MaxLength="10" /> 绿化率：<asp:TextBox ID="tbluhua" runat="server" MaxLength="10" /> 车位：<asp:TextBox ID="tbchewei" runat="server" MaxLength="50" /></p>
<p>物业公司：<asp:TextBox ID="tbwuye" runat="server" MaxLength="200" /> 管理费：<asp:TextBox ID="tbguanglifei" runat="server" MaxLength="50" /></p>
<p>售楼地址：<asp:TextBox ID="tbshoulouaddress" runat="server" MaxLength="300" /> 售楼电话：<asp:TextBox ID="tbshouloutel" runat="server" MaxLength="100" /></p>
<p>学校：<asp:TextBox ID="tbschool" runat="server" MaxLength="200" /> 地铁：<asp:TextBox ID="tbditei" runat="server" MaxLength="200" /></p>
<p>公交：<asp:TextBox ID="tbbus" runat="server" MaxLength="300" /> 购物：<asp:TextBox ID="tbshopping" runat="server" MaxLength="300" /> 医院：<asp:TextBox ID="tbhospital" runat="server" MaxLength="200" /></p>
<p>电子地图网址：<asp:TextBox ID="tbmapurl" runat="server" MaxLength="400" /> 视频网址：<asp:TextBox ID="tbvideourl" runat="server" MaxLength="300" /></p>
<p>楼盘简介：<br /><FTB:FreeTextBox ID="FreeTextBox1" runat="server" /></p>
<p><asp:Button ID="btnaddhouse" runat="server" Text="下一步：上传图片" OnClick="btnaddhouse_Click" /></p>
</form>
</body>
</html>
