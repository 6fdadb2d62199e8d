<%@ Page Language="C#" AutoEventWireup="true" Inherits="AddRent" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<%@ Register Assembly="MagicAjax" Namespace="MagicAjax.UI.Controls" TagPrefix="ajax" %>
<%@ Register Assembly="FreeTextBox" Namespace="FreeTextBoxControls" TagPrefix="ftb" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title><%= TEMPTITLE %>出租信息</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC1" runat="server" />
<uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
<h2><%= TEMPTITLE %>出租信息</h2>
<p style="color:red"><%= Tip %></p>
<table>
<tr><td>标题</td><td><asp:TextBox ID="tbtitle" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="tbtitle" ErrorMessage="请填写标题" Display="Dynamic" /></td></tr>
<tr><td>地址</td><td><asp:TextBox ID="tbaddress" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="tbaddress" ErrorMessage="请填写地址" Display="Dynamic" /></td></tr>
<tr><td>出租方式</td><td><asp:RadioButtonList ID="rbrenttype" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="整租" Selected="True">整租</asp:ListItem><asp:ListItem Value="日租">日租</asp:ListItem><asp:ListItem Value="短租">短租</asp:ListItem></asp:RadioButtonList> <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="rbrenttype" ErrorMessage="请选择" Display="Dynamic" /></td></tr>
<tr><td>房屋类型</td><td><asp:RadioButtonList ID="rbleixing" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="小区住宅">小区住宅</asp:ListItem><asp:ListItem Value="民房/宿舍楼">民房/宿舍楼</asp:ListItem><asp:ListItem Value="高层住宅">高层住宅</asp:ListItem><asp:ListItem Value="写字楼">写字楼</asp:ListItem><asp:ListItem Value="商品楼">商品楼</asp:ListItem><asp:ListItem Value="仓库">仓库</asp:ListItem><asp:ListItem Value="厂房">厂房</asp:ListItem><asp:ListItem Value="商铺">商铺</asp:ListItem><asp:ListItem Value="公寓">公寓</asp:ListItem><asp:ListItem Value="别墅">别墅</asp:ListItem></asp:RadioButtonList> <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="rbleixing" ErrorMessage="请选择" Display="Dynamic" /></td></tr>
<tr><td>小区名称</td><td><asp:TextBox ID="tbquartername" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator11" runat="server" ControlToValidate="tbquartername" ErrorMessage="请填写小区名称" Display="Dynamic" /></td></tr>
<tr><td>区域</td><td><ajax:AjaxPanel ID="AjaxPanel1" runat="server"><asp:DropDownList ID="ddlRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRegion_SelectedIndexChanged" /> <asp:DropDownList ID="ddlArea" runat="server" /></ajax:AjaxPanel></td></tr>
<tr><td>租金</td><td><asp:TextBox ID="tbprice" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbprice" ErrorMessage="请填写租金" Display="Dynamic" /> 元 <asp:DropDownList ID="ddlrentunit" runat="server"><asp:ListItem Value="/月">/月</asp:ListItem><asp:ListItem Value="/天">/天</asp:ListItem><asp:ListItem Value="/平方米">/平方米</asp:ListItem></asp:DropDownList> (0为面议)</td></tr>
<tr><td>可否短租</td><td><asp:RadioButtonList ID="rbshortrent" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="可短租">可短租</asp:ListItem><asp:ListItem Value="不短租" Selected="True">不短租</asp:ListItem></asp:RadioButtonList> <asp:RequiredFieldValidator ID="RequiredFieldValidator13" runat="server" ControlToValidate="rbshortrent" ErrorMessage="请选择" Display="Dynamic" /></td></tr>
<tr><td>付款方式</td><td><asp:RadioButtonList ID="rbpaytype" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="月付" Selected="True">月付</asp:ListItem><asp:ListItem Value="季付">季付</asp:ListItem><asp:ListItem Value="半年付">半年付</asp:ListItem><asp:ListItem Value="年付">年付</asp:ListItem><asp:ListItem Value="面议">面议</asp:ListItem></asp:RadioButtonList> <asp:RequiredFieldValidator ID="RequiredFieldValidator12" runat="server" ControlToValidate="rbpaytype" ErrorMessage="请选择" Display="Dynamic" /></td></tr>
<tr><td>面积</td><td><asp:TextBox ID="tbsize" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="tbsize" ErrorMessage="请填写面积" Display="Dynamic" /> 平方米</td></tr>
<tr><td>户型</td><td><asp:RadioButtonList ID="rbhuxing" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="单间">单间</asp:ListItem><asp:ListItem Value="一房">一房</asp:ListItem><asp:ListItem Value="二房">二房</asp:ListItem><asp:ListItem Value="三房">三房</asp:ListItem><asp:ListItem Value="四房">四房</asp:ListItem><asp:ListItem Value="五房">五房</asp:ListItem><asp:ListItem Value="复式">复式</asp:ListItem><asp:ListItem Value="地下室">地下室</asp:ListItem><asp:ListItem Value="其它户型">其它户型</asp:ListItem></asp:RadioButtonList> <asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="rbhuxing" ErrorMessage="请选择" Display="Dynamic" /></td></tr>
<tr><td>电梯</td><td><asp:RadioButtonList ID="rbhasleft" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="True">有电梯</asp:ListItem><asp:ListItem Value="False">无电梯</asp:ListItem></asp:RadioButtonList> <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="rbhasleft" ErrorMessage="请选择" Display="Dynamic" /></td></tr>
<tr><td>楼层</td><td>第 <asp:TextBox ID="tbfloor" runat="server" /> 层，共 <asp:TextBox ID="tbtopfloors" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="tbtopfloors" ErrorMessage="请填写总层数" Display="Dynamic" /> 层</td></tr>
<tr><td>入住要求</td><td><asp:TextBox ID="tbruzhu" runat="server" /> <asp:RadioButtonList ID="rbsex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="不限" Selected="True">不限</asp:ListItem><asp:ListItem Value="男">男</asp:ListItem><asp:ListItem Value="女">女</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>装修</td><td><asp:RadioButtonList ID="rbzhuangxiu" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="毛坯">毛坯</asp:ListItem><asp:ListItem Value="简装" Selected="True">简装</asp:ListItem><asp:ListItem Value="中装">中装</asp:ListItem><asp:ListItem Value="精装">精装</asp:ListItem><asp:ListItem Value="豪装">豪装</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>家具</td><td><asp:TextBox ID="tbjianju" runat="server" /></td></tr>
<tr><td>交通</td><td><asp:TextBox ID="tbjiaotong" runat="server" /></td></tr>
<tr><td>可入住时间</td><td><asp:RadioButtonList ID="rbavai" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0" Selected="True">随时入住</asp:ListItem><asp:ListItem Value="7">一周内</asp:ListItem><asp:ListItem Value="30">一个月内</asp:ListItem></asp:RadioButtonList> <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="rbavai" ErrorMessage="请选择" Display="Dynamic" /></td></tr>
<tr><td>详细说明</td><td><ftb:FreeTextBox ID="FreeTextBox1" runat="server" /></td></tr>
<tr><td>图片（第一张为首页小图）</td><td><input type="file" id="File1" runat="server" /> <input type="file" id="File2" runat="server" /> <input type="file" id="File3" runat="server" /> <input type="file" id="File4" runat="server" /> <input type="file" id="File5" runat="server" /> <input type="file" id="File6" runat="server" /></td></tr>
</table>
<p><asp:Button ID="btnOK" runat="server" Text="提交" OnClick="btnOK_Click" /></p>
<asp:Label ID="lblIndexPicUrl" runat="server" Visible="false" /> <asp:Label ID="lblistopendate" runat="server" Visible="false" /> <asp:Label ID="lblisagentrecom" runat="server" Visible="false" /> <asp:Label ID="lblisabosuprice" runat="server" Visible="false" /> <asp:Label ID="lblishired" runat="server" Visible="false" /> <asp:Label ID="lblisrecom" runat="server" Visible="false" /> <asp:Label ID="lblisrecomendate" runat="server" Visible="false" /> <asp:Label ID="lblisaudited" runat="server" Visible="false" /> <asp:Label ID="lblcicked" runat="server" Visible="false" /> <asp:Label ID="lblistop" runat="server" Visible="false" />
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
