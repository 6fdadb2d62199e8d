<%@ Page Language="C#" AutoEventWireup="true" Inherits="ShopSendMsg" %>
<%@ Register Src="~/UserControl/ShopHeader.ascx" TagName="ShopHeader" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/ShopRight.ascx" TagName="ShopRight" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title>给经纪人留言</title></head>
<body>
<form id="form2" runat="server">
<uc1:ShopHeader ID="ShopHeader2" runat="server" />
<uc1:ShopRight ID="ShopRight2" runat="server" />
<h3>给我留言</h3>
称呼：<asp:TextBox ID="tbname" runat="server" /><br>
邮箱：<asp:TextBox ID="tbmail" runat="server" /><br>
留言：<asp:TextBox ID="tbmsg" runat="server" TextMode="MultiLine" /><br>
<asp:Button ID="btnok" runat="server" Text="发送" OnClick="btnok_Click" />
<uc1:Footer ID="Footer2" runat="server" />
</form>
</body>
</html>
