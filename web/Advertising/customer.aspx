<%@ Page Language="C#" AutoEventWireup="true" Inherits="Advertising_customer" %>
<%@ Register Src="~/UserControl/CompanyHeader.ascx" TagName="CompanyHeader" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/CompanyFooter.ascx" TagName="CompanyFooter" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>购买广告位</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc1:CompanyHeader ID="CompanyHeader1" runat="server" />
<h2>购买广告位</h2>
<p style="color:red"><%= Tips %></p>
<p>页面：<%= PageOn %> 位置：<%= Position %> 尺寸：<%= ADSize %> 价格：<%= ADPrice %> 积分/月</p>
<p><%= ADIntro %></p>
<p>样图：<img src="<%= SamplePicUrl %>" alt="样图" /></p>
<p>广告图片：<asp:FileUpload ID="FileUpload1" runat="server" /></p>
<p>链接地址：<asp:TextBox ID="tburl" runat="server" Text="http://" /></p>
<p>广告文字：<asp:TextBox ID="tbadtext" runat="server" TextMode="MultiLine" /></p>
<p>投放时间：<asp:DropDownList ID="dldate" runat="server">
<asp:ListItem>一个月</asp:ListItem><asp:ListItem>两个月</asp:ListItem><asp:ListItem>三个月</asp:ListItem>
<asp:ListItem>四个月</asp:ListItem><asp:ListItem>五个月</asp:ListItem><asp:ListItem>半年</asp:ListItem>
<asp:ListItem>一年</asp:ListItem><asp:ListItem>两年</asp:ListItem><asp:ListItem>三年</asp:ListItem>
</asp:DropDownList></p>
<p>联系人：<asp:TextBox ID="tbuname" runat="server" /></p>
<p>联系电话：<asp:TextBox ID="tbuphone" runat="server" /></p>
<p><asp:Button ID="btnok" runat="server" Text="提交" OnClick="btnok_Click" /></p>
<p>客服电话：<%= Tel %> <%= QQ %></p>
<uc1:CompanyFooter ID="CompanyFooter1" runat="server" />
</form>
</body>
</html>
