<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_Rent_View" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>出租信息详情</title></head>
<body>
<form id="form1" runat="server">
  <h2>出租信息详情</h2>
  <p><asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></p>
  <table>
  <tr><td>ID</td><td><asp:Label ID="lblrentid" runat="server" /> 编号 <asp:Label ID="lblnumber" runat="server" /></td></tr>
  <tr><td>用户</td><td><asp:HyperLink ID="hluserid" runat="server" /></td></tr>
  <tr><td>区域</td><td><asp:DropDownList ID="ddlregion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlclass_SelectedIndexChanged" /> <asp:DropDownList ID="ddlarea" runat="server" /></td></tr>
  <tr><td>标题</td><td><asp:TextBox ID="tbtitle" runat="server" /></td></tr>
  <tr><td>户型</td><td><asp:TextBox ID="tbhuxing" runat="server" /></td></tr>
  <tr><td>类型</td><td><asp:TextBox ID="tbleixing" runat="server" /></td></tr>
  <tr><td>小区</td><td><asp:TextBox ID="tbquartername" runat="server" /></td></tr>
  <tr><td>地址</td><td><asp:TextBox ID="tbaddress" runat="server" /></td></tr>
  <tr><td>面积</td><td><asp:TextBox ID="tbsize" runat="server" /></td></tr>
  <tr><td>租金</td><td><asp:TextBox ID="tbrentprice" runat="server" /> <asp:DropDownList ID="ddlrentunit" runat="server"><asp:ListItem Value="/月">/月</asp:ListItem><asp:ListItem Value="/天">/天</asp:ListItem><asp:ListItem Value="/平方米">/平方米</asp:ListItem></asp:DropDownList></td></tr>
  <tr><td>IP</td><td><asp:TextBox ID="tbuserip" runat="server" /></td></tr>
  <tr><td>价格可议</td><td><asp:CheckBox ID="cbisabso" runat="server" /></td></tr>
  <tr><td>短租</td><td><asp:TextBox ID="tbshortrent" runat="server" /></td></tr>
  <tr><td>付款方式</td><td><asp:DropDownList ID="ddlpaytype" runat="server"><asp:ListItem Value="月付">月付</asp:ListItem><asp:ListItem Value="季付">季付</asp:ListItem><asp:ListItem Value="半年付">半年付</asp:ListItem><asp:ListItem Value="年付">年付</asp:ListItem><asp:ListItem Value="面议">面议</asp:ListItem></asp:DropDownList></td></tr>
  <tr><td>出租方式</td><td><asp:DropDownList ID="ddlrenttype" runat="server"><asp:ListItem Value="整租">整租</asp:ListItem><asp:ListItem Value="日租">日租</asp:ListItem><asp:ListItem Value="短租">短租</asp:ListItem></asp:DropDownList></td></tr>
  <tr><td>装修</td><td><asp:TextBox ID="tbzhuangxiu" runat="server" /></td></tr>
  <tr><td>电梯</td><td><asp:DropDownList ID="ddlhasleft" runat="server"><asp:ListItem Value="False">无电梯</asp:ListItem><asp:ListItem Value="True">有电梯</asp:ListItem></asp:DropDownList></td></tr>
  <tr><td>家具</td><td><asp:TextBox ID="tbjiaju" runat="server" /></td></tr>
  <tr><td>交通</td><td><asp:TextBox ID="tbjiaotong" runat="server" /></td></tr>
  <tr><td>楼层</td><td><asp:TextBox ID="tbfloors" runat="server" /> / <asp:TextBox ID="tbtopfloors" runat="server" /></td></tr>
  <tr><td>可入住(天)</td><td><asp:TextBox ID="tbavaidate" runat="server" /></td></tr>
  <tr><td>入住要求</td><td><asp:TextBox ID="tbruzhu" runat="server" /> <asp:DropDownList ID="ddlsex" runat="server"><asp:ListItem Value="不限">不限</asp:ListItem><asp:ListItem Value="男">男</asp:ListItem><asp:ListItem Value="女">女</asp:ListItem></asp:DropDownList></td></tr>
  <tr><td>详细</td><td><asp:TextBox ID="tbdetails" runat="server" TextMode="MultiLine" Rows="8" Columns="60" /></td></tr>
  <tr><td>已出租</td><td><asp:CheckBox ID="cbishired" runat="server" /></td></tr>
  <tr><td>发布时间</td><td><asp:TextBox ID="tbDate" runat="server" /></td></tr>
  <tr><td>已审核</td><td><asp:CheckBox ID="cbisaudited" runat="server" /></td></tr>
  <tr><td>点击</td><td><asp:TextBox ID="tbclick" runat="server" /></td></tr>
  <tr><td>大图</td><td><asp:TextBox ID="tbbpic" runat="server" /></td></tr>
  <tr><td>小图</td><td><asp:TextBox ID="tbspic" runat="server" /></td></tr>
  <tr><td>经纪人推荐</td><td><asp:TextBox ID="tbisagentrecom" runat="server" /></td></tr>
  </table>
  <p><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" /> <asp:Button ID="btnCancel" runat="server" Text="返回" OnClick="btnCancel_Click" CausesValidation="false" /></p>
</form>
</body>
</html>
