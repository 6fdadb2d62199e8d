<%@ Page Language="C#" AutoEventWireup="true" Inherits="BBS_ViewThread" %>
<%@ Register Src="~/bbs/BBSHeader.ascx" TagName="BBSHeader" TagPrefix="uc1" %>
<%@ Register Src="~/bbs/BBSFooterl.ascx" TagName="BBSFooterl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= PageTitle %></title></head>
<body>
<form id="form1" runat="server">
  <uc1:BBSHeader ID="BBSHeader1" runat="server" />
  <div>当前位置：<a href="Default.aspx">论坛首页</a> &gt; <%= Current %> <a href="<%= PostUrl %>">[发表新贴]</a></div>
  <table border="1">
    <tr>
      <td>
        <%= PostUserPic %><%= PostUserName %><br />
        主题：<%= PostUserThreadCounts %> 回复：<%= PostUserReplyCounts %><br />
        出租：<%= LouZhuRentCounts %> 出售：<%= LouZhuSellCounts %><br />
        注册：<%= PostUserRegDate %>
      </td>
      <td>
        <h3><%= PostTitle %></h3>
        发表于：<%= PostDate %> 点击：<%= Click %> 回复：<%= ReplyCounts %>
        <div><%= PostContent %></div>
      </td>
    </tr>
  </table>
  <h4>回复</h4>
  <asp:DataList ID="dlreplylist" runat="server">
    <ItemTemplate>
      <div><%# GetUserLoginAcc(Convert.ToInt64(Eval("Uid")), Eval("Uip").ToString()) %> 回复于 <%# Eval("AddDate") %></div>
      <div><%# Eval("RContent") %></div>
    </ItemTemplate>
  </asp:DataList>
  <div><%= Blank %></div>
  <h4>发表回复</h4>
  <div><%= Msg %></div>
  <asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" Rows="6" Columns="60" />
  <asp:RequiredFieldValidator ID="rfvcontent" runat="server" ControlToValidate="TextBox1" ErrorMessage="请填写回复内容" />
  <br /><asp:Button ID="btnreply" runat="server" Text="回复" OnClick="btnreply_Click" />
  <uc1:BBSFooterl ID="BBSFooterl1" runat="server" />
</form>
</body>
</html>
