<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_AddLouPan_Pic" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>上传楼盘图片</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<h2><%= LPName %> 上传图片</h2>
<p>楼盘图片（jpg, gif, png, bmp）：<br />
<input id="File1" type="file" runat="server" /> <input id="File2" type="file" runat="server" /> <input id="File3" type="file" runat="server" /><br />
<input id="File4" type="file" runat="server" /> <input id="File5" type="file" runat="server" /> <input id="File6" type="file" runat="server" /></p>
<p>户型图（jpg, gif, png, bmp）：<br />
<input id="File7" type="file" runat="server" /> <input id="File8" type="file" runat="server" /> <input id="File9" type="file" runat="server" /><br />
<input id="File10" type="file" runat="server" /> <input id="File11" type="file" runat="server" /> <input id="File12" type="file" runat="server" /></p>
<asp:Label ID="lblspic" runat="server" Visible="false" /><asp:Label ID="lblbpic" runat="server" Visible="false" />
<p><asp:Button ID="btnaddhouse" runat="server" Text="上传" OnClick="btnaddhouse_Click" /></p>
</form>
</body>
</html>
