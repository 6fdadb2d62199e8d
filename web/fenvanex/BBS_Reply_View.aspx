<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_BBS_Reply_View" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>编辑回复</title></head>
<body>
<form id="form1" runat="server">
  <h3>编辑回复 <asp:Label ID="lblrid" runat="server" /></h3>
  <p>所属贴子：<asp:HyperLink ID="hlbbs" runat="server" /> (编号 <asp:HyperLink ID="hlbid" runat="server" />)</p>
  <p>回复人ID：<asp:HyperLink ID="hluid" runat="server" /> IP：<asp:TextBox ID="tbuserip" runat="server" /> 回复时间：<asp:TextBox ID="tbreplydate" runat="server" /></p>
  <p>内容：<asp:TextBox ID="tbcontent" runat="server" TextMode="MultiLine" Rows="8" Columns="60" /></p>
  <p><asp:CheckBox ID="cbisaudited" runat="server" Text="已审核" /></p>
  <p><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" />
     <asp:Button ID="btnCancel" runat="server" Text="返回" OnClick="btnCancel_Click" />
     <asp:Label ID="lblMsg" runat="server" /></p>
</form>
</body>
</html>
