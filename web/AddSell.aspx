<%@ Page Language="C#" AutoEventWireup="true" Inherits="AddSell" %>
<%@ Register Assembly="FreeTextBox" Namespace="FreeTextBoxControls" TagPrefix="FTB" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>发布二手房</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<h2>发布二手房</h2>
<p style="color:red"><%= Tip %></p>
<p>房屋类型：<asp:RadioButtonList ID="rbleixing" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <asp:ListItem Selected="True">小区楼</asp:ListItem><asp:ListItem>民房/宿舍楼</asp:ListItem><asp:ListItem>高层住宅</asp:ListItem><asp:ListItem>写字楼</asp:ListItem><asp:ListItem>商品楼</asp:ListItem>
  <asp:ListItem>仓库</asp:ListItem><asp:ListItem>厂房</asp:ListItem><asp:ListItem>商铺</asp:ListItem><asp:ListItem>公寓</asp:ListItem><asp:ListItem>别墅</asp:ListItem>
</asp:RadioButtonList></p>
<p>区域：<asp:DropDownList ID="ddlRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRegion_SelectedIndexChanged" />
地段：<asp:DropDownList ID="ddlArea" runat="server" /></p>
<p>小区名称：<asp:TextBox ID="tbquartername" runat="server" MaxLength="15" /></p>
<p>售价：<asp:TextBox ID="tbprice" runat="server" />万元
<asp:RequiredFieldValidator ID="rfvprice" runat="server" ControlToValidate="tbprice" ErrorMessage="请填写售价" />
<asp:CompareValidator ID="cvprice" runat="server" ControlToValidate="tbprice" Operator="DataTypeCheck" Type="Double" ErrorMessage="售价须为数字" /></p>
<p>付款方式：<asp:CheckBoxList ID="cbpaytype" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <asp:ListItem>银行按揭</asp:ListItem><asp:ListItem>一次性付清</asp:ListItem>
</asp:CheckBoxList></p>
<p>房产证：<asp:RadioButtonList ID="rbfcz" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <asp:ListItem Selected="True">有</asp:ListItem><asp:ListItem>无</asp:ListItem>
</asp:RadioButtonList></p>
<p>面积：<asp:TextBox ID="tbsize" runat="server" MaxLength="6" />平方米</p>
<p>户型：<asp:RadioButtonList ID="rbhuxing" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <asp:ListItem>单间</asp:ListItem><asp:ListItem Selected="True">一房</asp:ListItem><asp:ListItem>二房</asp:ListItem><asp:ListItem>三房</asp:ListItem><asp:ListItem>四房</asp:ListItem>
  <asp:ListItem>五房</asp:ListItem><asp:ListItem>复式</asp:ListItem><asp:ListItem>地下室</asp:ListItem><asp:ListItem>其它户型</asp:ListItem>
</asp:RadioButtonList></p>
<p>楼层：第<asp:TextBox ID="tbfloor" runat="server" MaxLength="5" />层，共<asp:TextBox ID="tbtopfloors" runat="server" />层
<asp:RequiredFieldValidator ID="rfvtopfloors" runat="server" ControlToValidate="tbtopfloors" ErrorMessage="请填写总楼层" />
<asp:CompareValidator ID="cvtopfloors" runat="server" ControlToValidate="tbtopfloors" Operator="DataTypeCheck" Type="Integer" ErrorMessage="总楼层须为整数" /></p>
<p>房龄：<asp:TextBox ID="tbhouseage" runat="server" MaxLength="10" /></p>
<p>朝向：<asp:RadioButtonList ID="rbfangwei" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <asp:ListItem Selected="True">南</asp:ListItem><asp:ListItem>东南</asp:ListItem><asp:ListItem>东</asp:ListItem><asp:ListItem>西南</asp:ListItem><asp:ListItem>北</asp:ListItem><asp:ListItem>西</asp:ListItem>
</asp:RadioButtonList></p>
<p>是否有剩余：<asp:RadioButtonList ID="rbhasleft" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <asp:ListItem Value="True">有</asp:ListItem><asp:ListItem Value="False" Selected="True">无</asp:ListItem>
</asp:RadioButtonList></p>
<p>装修：<asp:RadioButtonList ID="rbzhuangxiu" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <asp:ListItem>毛坯</asp:ListItem><asp:ListItem Selected="True">简单装修</asp:ListItem><asp:ListItem>中等装修</asp:ListItem><asp:ListItem>精装修</asp:ListItem><asp:ListItem>豪华装修</asp:ListItem>
</asp:RadioButtonList></p>
<p>有效期：<asp:RadioButtonList ID="rbavai" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
  <asp:ListItem Value="30" Selected="True">一个月</asp:ListItem><asp:ListItem Value="90">三个月</asp:ListItem><asp:ListItem Value="180">半年</asp:ListItem>
</asp:RadioButtonList></p>
<p>标题：<asp:TextBox ID="tbtitle" runat="server" MaxLength="50" />
<asp:RequiredFieldValidator ID="rfvtitle" runat="server" ControlToValidate="tbtitle" ErrorMessage="请填写标题" /></p>
<p>地址：<asp:TextBox ID="tbaddress" runat="server" MaxLength="100" />
<asp:RequiredFieldValidator ID="rfvaddress" runat="server" ControlToValidate="tbaddress" ErrorMessage="请填写地址" /></p>
<p>详细说明：<br /><FTB:FreeTextBox ID="FreeTextBox1" runat="server" /></p>
<p>房源图片（jpg, gif, png, bmp）：<br />
<input id="File1" type="file" runat="server" /> <input id="File2" type="file" runat="server" /> <input id="File3" type="file" runat="server" /><br />
<input id="File4" type="file" runat="server" /> <input id="File5" type="file" runat="server" /> <input id="File6" type="file" runat="server" />
<asp:Label ID="lblIndexPicUrl" runat="server" Visible="false" /></p>
<asp:Label ID="lblisabsoprice" runat="server" Visible="false" /><asp:Label ID="lblissell" runat="server" Visible="false" />
<asp:Label ID="lblclicked" runat="server" Visible="false" /><asp:Label ID="lblisaudited" runat="server" Visible="false" />
<asp:Label ID="lblisrecom" runat="server" Visible="false" /><asp:Label ID="lblisrecomendate" runat="server" Visible="false" />
<asp:Label ID="lblistop" runat="server" Visible="false" /><asp:Label ID="lblistopendate" runat="server" Visible="false" />
<asp:Label ID="lblisagentrecom" runat="server" Visible="false" />
<p><asp:Button ID="btnOK" runat="server" Text="发布" OnClick="btnOK_Click" /></p>
</form>
</body>
</html>
