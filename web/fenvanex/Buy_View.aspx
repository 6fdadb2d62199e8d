<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_Buy_View" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>求购信息查看/修改</title></head>
<body>
<form id="form1" runat="server">
  <h2>求购信息查看/修改</h2>
  <p>编号：<asp:Label ID="lblqgid" runat="server" /> 用户：<asp:HyperLink ID="hluserid" runat="server" /></p>
  <p>标题：<asp:TextBox ID="tbtitle" runat="server" /></p>
  <p>区域：<asp:TextBox ID="tbregion" runat="server" /></p>
  <p>户型：<asp:TextBox ID="tbhuxing" runat="server" /></p>
  <p>类型：<asp:TextBox ID="tbleixing" runat="server" /></p>
  <p>价格(万元)：<asp:TextBox ID="tbrentprice" runat="server" OnTextChanged="tbrentprice_TextChanged" /></p>
  <p>面积：<asp:TextBox ID="tbhousesize" runat="server" /></p>
  <p>房龄：<asp:TextBox ID="tbhouseage" runat="server" /></p>
  <p>方位：<asp:TextBox ID="tbfangwei" runat="server" /></p>
  <p>房产证：<asp:TextBox ID="tbfcz" runat="server" /></p>
  <p>楼层：<asp:TextBox ID="tbfloors" runat="server" /></p>
  <p>有效期：<asp:TextBox ID="tbavaidate" runat="server" /></p>
  <p>详细说明：<asp:TextBox ID="tbdetails" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></p>
  <p>发布时间：<asp:TextBox ID="tbDate" runat="server" /></p>
  <p>点击：<asp:TextBox ID="tbclick" runat="server" /></p>
  <p>IP：<asp:TextBox ID="tbuserip" runat="server" /></p>
  <p><asp:CheckBox ID="cbisaudited" runat="server" Text="已审核" /></p>
  <p><asp:Button ID="btnAdd" runat="server" Text="修改" OnClick="btnAdd_Click" /> <asp:Button ID="btnCancel" runat="server" Text="返回" OnClick="btnCancel_Click" CausesValidation="false" /></p>
  <p><asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
