<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_BBS_View" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>编辑贴子</title></head>
<body>
<form id="form1" runat="server">
  <h3>编辑贴子 <asp:Label ID="lblbid" runat="server" /></h3>
  <p>版块：<asp:DropDownList ID="ddlclass" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlclass_SelectedIndexChanged" />
     <asp:DropDownList ID="ddlsubclass" runat="server" /></p>
  <p>标题：<asp:TextBox ID="tbtitle" runat="server" Columns="60" />
     颜色：<asp:DropDownList ID="ddltitlecolor" runat="server">
       <asp:ListItem Value="" Text="" />
       <asp:ListItem Value="red" Text="red" />
       <asp:ListItem Value="blue" Text="blue" />
       <asp:ListItem Value="green" Text="green" />
     </asp:DropDownList></p>
  <p>内容：<asp:TextBox ID="tbcontent" runat="server" TextMode="MultiLine" Rows="10" Columns="60" /></p>
  <p>发表时间：<asp:TextBox ID="tbadddate" runat="server" /> 作者ID：<asp:HyperLink ID="hluid" runat="server" /> IP：<asp:TextBox ID="tbuserip" runat="server" /></p>
  <p>点击：<asp:TextBox ID="tbclicked" runat="server" /> 来源：<asp:TextBox ID="tbfrom" runat="server" /></p>
  <p><asp:CheckBox ID="cbisrecom" runat="server" Text="推荐" />
     <asp:CheckBox ID="cbisaudited" runat="server" Text="已审核" />
     <asp:CheckBox ID="cbistop" runat="server" Text="版块置顶" />
     <asp:CheckBox ID="cbistopall" runat="server" Text="全站置顶" />
     <asp:CheckBox ID="cbislock" runat="server" Text="锁定" /></p>
  <p>回复数：<asp:TextBox ID="tbreplycounts" runat="server" /> 最后回复时间：<asp:TextBox ID="tblastreplydate" runat="server" />
     最后回复人：<asp:TextBox ID="tblastreplyuser" runat="server" /></p>
  <p><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" />
     <asp:Button ID="btnCancel" runat="server" Text="返回" OnClick="btnCancel_Click" CausesValidation="false" />
     <asp:Label ID="lblMsg" runat="server" /></p>
</form>
</body>
</html>
