<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_LouPan_View" %>
<%@ Register Assembly="FreeTextBox" Namespace="FreeTextBoxControls" TagPrefix="FTB" %>
<%@ Register Assembly="MagicAjax" Namespace="MagicAjax.UI.Controls" TagPrefix="ajax" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>楼盘详情</title></head>
<body>
<form id="form1" runat="server">
<h2>楼盘详情</h2>
<p><asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></p>
<p>编号：<asp:Label ID="lblid" runat="server" /> 添加人：<asp:TextBox ID="tbuploader" runat="server" /> IP：<asp:TextBox ID="tbip" runat="server" />
用户ID：<asp:HyperLink ID="hluserid" runat="server" /></p>
<p>楼盘名称：<asp:TextBox ID="tbname" runat="server" MaxLength="30" /> 地址：<asp:TextBox ID="tbaddress" runat="server" MaxLength="100" /> 均价：<asp:TextBox ID="tbprice" runat="server" /></p>
<ajax:AjaxPanel ID="AjaxPanel1" runat="server">
<p>区域：<asp:DropDownList ID="ddlregion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlclass_SelectedIndexChanged" />
地段：<asp:DropDownList ID="ddlarea" runat="server" /></p>
</ajax:AjaxPanel>
<p>开发商：<asp:TextBox ID="tbkaifashang" runat="server" /> 学校：<asp:TextBox ID="tbschools" runat="server" />
类型：<asp:DropDownList ID="ddlleixing" runat="server">
  <asp:ListItem>住宅</asp:ListItem><asp:ListItem>别墅</asp:ListItem><asp:ListItem>公寓</asp:ListItem><asp:ListItem>写字楼</asp:ListItem><asp:ListItem>商铺</asp:ListItem><asp:ListItem>城中村</asp:ListItem>
</asp:DropDownList></p>
<p>地铁：<asp:TextBox ID="tbditei" runat="server" /> 公交：<asp:TextBox ID="tbbus" runat="server" /> 购物：<asp:TextBox ID="tbshopping" runat="server" /> 医院：<asp:TextBox ID="tbhospital" runat="server" /></p>
<p>视频网址：<asp:TextBox ID="tbvideourl" runat="server" /> 地图网址：<asp:TextBox ID="tbmapurl" runat="server" /> 论坛网址：<asp:TextBox ID="tbbbsurl" runat="server" /></p>
<p>工程进度：<asp:TextBox ID="tbjindu" runat="server" /> 开盘日期：<asp:TextBox ID="tbkaipandate" runat="server" /> 交房日期：<asp:TextBox ID="tbjiaofangdate" runat="server" /></p>
<p>占地面积：<asp:TextBox ID="tballsize" runat="server" /> 总套数：<asp:TextBox ID="tballcounts" runat="server" /> 可售套数：<asp:TextBox ID="tbkeshou" runat="server" /></p>
<p>容积率：<asp:TextBox ID="tbrongji" runat="server" /> 绿化率：<asp:TextBox ID="tbluhua" runat="server" /> 车位：<asp:TextBox ID="tbchewei" runat="server" /></p>
<p>物业公司：<asp:TextBox ID="tbwuye" runat="server" /> 管理费：<asp:TextBox ID="tbguanglifei" runat="server" /></p>
<p>售楼地址：<asp:TextBox ID="tbshoulouaddress" runat="server" /> 售楼电话：<asp:TextBox ID="tbshouloutel" runat="server" /></p>
<p>楼盘简介：<br /><FTB:FreeTextBox ID="tbcontent" runat="server" /></p>
<p>封面小图：<asp:TextBox ID="tbspic" runat="server" /> 封面大图：<asp:TextBox ID="tbbpic" runat="server" /></p>
<p>添加时间：<asp:TextBox ID="tbDate" runat="server" /> 浏览次数：<asp:TextBox ID="tbclick" runat="server" />
<asp:CheckBox ID="cbisaudited" runat="server" Text="已审核" /> <asp:CheckBox ID="cbisrecom" runat="server" Text="推荐" /></p>
<p><asp:Button ID="btnAdd" runat="server" Text="更新" OnClick="btnAdd_Click" /> <a href="LouPans.aspx">返回列表</a></p>
</form>
</body>
</html>
