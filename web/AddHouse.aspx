<%@ Page Language="C#" AutoEventWireup="true" Inherits="AddHouse" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Assembly="FreeTextBox" Namespace="FreeTextBoxControls" TagPrefix="FTB" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= addTitle %></title>
<script type="text/javascript">
function CheckLouPanExist(name) {
  var msg = document.getElementById('lpmsg');
  if (name == '') { msg.innerHTML = ''; return false; }
  AddHouse.ValidateLouPan(name, function (res) {
    msg.innerHTML = res.value == 1 ? '该楼盘已存在，请勿重复添加' : '该楼盘可以添加';
  });
  return true;
}
</script>
</head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<p><a href="GZHouses.aspx">新楼盘</a> &gt; <%= AddUrl %></p>
<h2><%= addTitle %></h2>
<p style="color:red"><%= Tip %></p>
<p><%= lpname %>：<asp:TextBox ID="tbname" runat="server" MaxLength="30" /> <span id="lpmsg"></span> 如：<%= suchas %>
<asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="tbname" Display="Dynamic" /></p>
<p><%= lpleixing %>：<asp:DropDownList ID="ddlleixing" runat="server">
  <asp:ListItem>住宅</asp:ListItem><asp:ListItem>别墅</asp:ListItem><asp:ListItem>公寓</asp:ListItem><asp:ListItem>写字楼</asp:ListItem><asp:ListItem>商铺</asp:ListItem><asp:ListItem>城中村</asp:ListItem>
</asp:DropDownList></p>
<p>区域：<asp:DropDownList ID="ddlregion" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="ddlregion_SelectedIndexChanged" />
地段：<asp:DropDownList ID="ddlarea" runat="server" /></p>
<p>地址：<asp:TextBox ID="tbaddress" runat="server" MaxLength="100" /> 如：<%= addsuchas %>
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbaddress" ErrorMessage="请输入楼盘地址" Display="Dynamic" /></p>
<p><%= lpprice %><asp:TextBox ID="tbprice" runat="server" MaxLength="8" /><%= punit %>
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbprice" Operator="DataTypeCheck" Type="Integer" ErrorMessage="均价须为整数" Display="Dynamic" /></p>
<p><%= kfs %><asp:TextBox ID="tbkfs" runat="server" MaxLength="100" /></p>
<p>工程进度：<asp:TextBox ID="tbjindu" runat="server" MaxLength="20" /> 开盘日期：<asp:TextBox ID="tbkaipandate" runat="server" MaxLength="15" /> 交房日期：<asp:TextBox ID="tbjiaofangdate" runat="server" MaxLength="15" /></p>
<p>占地面积：<asp:TextBox ID="tballsize" runat="server" MaxLength="50" /> 总套数：<asp:TextBox ID="tballcounts" runat="server" MaxLength="20" /> 可售套数：<asp:TextBox ID="tbkeshou" runat="server" MaxLength="20" /></p>
<p>容积率：<asp:TextBox ID="tbrongji" runat="server" MaxLength="10" /> 绿化率：<asp:TextBox ID="tbluhua" runat="server" MaxLength="10" /> 车位：<asp:TextBox ID="tbchewei" runat="server" MaxLength="50" /></p>
<p>物业公司：<asp:TextBox ID="tbwuye" runat="server" MaxLength="200" /> 管理费：<asp:TextBox ID="tbguanglifei" runat="server" MaxLength="50" /></p>
<p>售楼地址：<asp:TextBox ID="tbshoulouaddress" runat="server" MaxLength="300" /> 售楼电话：<asp:TextBox ID="tbshouloutel" runat="server" MaxLength="100" /></p>
<p>学校：<asp:TextBox ID="tbschool" runat="server" MaxLength="200" /> 地铁：<asp:TextBox ID="tbditei" runat="server" MaxLength="200" /></p>
<p>公交：<asp:TextBox ID="tbbus" runat="server" MaxLength="300" /> 购物：<asp:TextBox ID="tbshopping" runat="server" MaxLength="300" /> 医院：<asp:TextBox ID="tbhospital" runat="server" MaxLength="200" /></p>
<p>电子地图网址：<asp:TextBox ID="tbmapurl" runat="server" MaxLength="400" /> 视频网址：<asp:TextBox ID="tbvideourl" runat="server" MaxLength="300" /></p>
<p><%= lpintro %>：<br /><FTB:FreeTextBox ID="FreeTextBox1" runat="server" /></p>
<p><asp:Button ID="btnaddhouse" runat="server" Text="下一步：上传图片" OnClick="btnaddhouse_Click" /></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
