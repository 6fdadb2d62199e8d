<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserComments" %>
<h3>评论</h3>
<asp:DataList ID="dlComments" runat="server">
<ItemTemplate><div class="comm"><%# Eval("UserContent") %> —— <%# Eval("AddDate") %></div></ItemTemplate>
</asp:DataList>
<p>发表评论：<br />
<asp:TextBox ID="tbcommcontent" runat="server" TextMode="MultiLine" Rows="4" Columns="50" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbcommcontent" ErrorMessage="请填写评论内容" Display="Dynamic" /><br />
<asp:Button ID="btncomOK" runat="server" Text="提交评论" OnClick="btncomOK_Click" /></p>
