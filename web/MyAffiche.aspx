<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyAffiche" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/LoginUC.ascx" TagName="LoginUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentCenterLeft.ascx" TagName="AgentCenterLeft" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title>网店设置</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc1:Header ID="Header1" runat="server" />
<uc1:LoginUC ID="LoginUC1" runat="server" />
<uc1:AgentCenterLeft ID="AgentCenterLeft1" runat="server" />
<h2>网店设置</h2>
<p style="color:red"><%= Tip %></p>
<asp:Label ID="Label1" runat="server" Visible="false" /><asp:Label ID="lblspic" runat="server" Visible="false" /><asp:Label ID="lblbpic" runat="server" Visible="false" />
公司：<asp:TextBox ID="tbcompany" runat="server" /><br>
区域：<asp:DropDownList ID="dlregin" runat="server" /><br>
地址：<asp:TextBox ID="tbadd" runat="server" /><br>
简介：<asp:TextBox ID="tbintro" runat="server" TextMode="MultiLine" /><br>
照片：<asp:Image ID="Image1" runat="server" /> <input type="file" id="File1" runat="server" /><br>
<asp:Button ID="btnOK" runat="server" Text="保存" OnClick="btnOK_Click" />
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
