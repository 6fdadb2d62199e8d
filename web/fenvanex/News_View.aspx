<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_News_View" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>查看资讯</title></head>
<body>
<form id="form1" runat="server">
  <h2>查看/修改资讯 <asp:Label ID="lblnewsid" runat="server" /></h2>
  <p>标题：<asp:TextBox ID="tbtitle" runat="server" Columns="50" />
    颜色：<asp:DropDownList ID="DropDownList1" runat="server">
      <asp:ListItem Value="">默认</asp:ListItem>
      <asp:ListItem Value="#FF0000">红色</asp:ListItem>
      <asp:ListItem Value="#0000FF">蓝色</asp:ListItem>
      <asp:ListItem Value="#008000">绿色</asp:ListItem>
    </asp:DropDownList></p>
  <p>分类：<asp:DropDownList ID="ddlclass" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlclass_SelectedIndexChanged" />
    子分类：<asp:DropDownList ID="ddlsubclass" runat="server" /></p>
  <p>内容：<asp:TextBox ID="tbcontent" runat="server" TextMode="MultiLine" Rows="10" Columns="70" /></p>
  <p>导读/邮箱：<asp:TextBox ID="tbdes" runat="server" /> 点击：<asp:TextBox ID="tbclick" runat="server" /> 时间：<asp:TextBox ID="tbDate" runat="server" /></p>
  <p>小图：<asp:TextBox ID="tbspic" runat="server" /> 大图：<asp:TextBox ID="tbbpic" runat="server" /></p>
  <p><asp:CheckBox ID="cbisaudited" runat="server" Text="审核" /> <asp:CheckBox ID="cbisrecom" runat="server" Text="推荐" />
    <asp:CheckBox ID="cbheadline" runat="server" Text="头条" /> 发布者ID：<asp:HyperLink ID="hluse" runat="server" /></p>
  <asp:Button ID="btnAdd" runat="server" Text="修改" OnClick="btnAdd_Click" />
  <asp:Button ID="btnCancel" runat="server" Text="返回" OnClick="btnCancel_Click" CausesValidation="false" />
  <asp:Label ID="lblMsg" runat="server" />
</form>
</body>
</html>
