<%@ Page Language="C#" AutoEventWireup="true" Inherits="AddHouse_Pic" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= pageTitle %></title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc1:Header ID="Header1" runat="server" />
<p><a href="GZHouses.aspx">新楼盘</a> &gt; <%= AddUrl %></p>
<h2><%= LPName %> 上传图片</h2>
<p style="color:red"><%= Tip %></p>
<p><%= lp %>图片（jpg, gif, png, bmp）：<br />
<input id="File1" type="file" runat="server" /> <input id="File2" type="file" runat="server" /> <input id="File3" type="file" runat="server" /><br />
<input id="File4" type="file" runat="server" /> <input id="File5" type="file" runat="server" /> <input id="File6" type="file" runat="server" /></p>
<p><%= bigphoto %>（jpg, gif, png, bmp）：<br />
<input id="File7" type="file" runat="server" /> <input id="File8" type="file" runat="server" /> <input id="File9" type="file" runat="server" /><br />
<input id="File10" type="file" runat="server" /> <input id="File11" type="file" runat="server" /> <input id="File12" type="file" runat="server" /></p>
<asp:Label ID="lblspic" runat="server" Visible="false" /><asp:Label ID="lblbpic" runat="server" Visible="false" />
<p><asp:Button ID="btnaddhouse" runat="server" Text="上传" OnClick="btnaddhouse_Click" /></p>
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
