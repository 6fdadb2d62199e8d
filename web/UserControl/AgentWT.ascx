<%@ Control Language="C#" AutoEventWireup="true" Inherits="AgentWT" %>
<div><a name="wt"></a><h3>在线委托</h3>
称呼：<asp:TextBox ID="tbname" runat="server" MaxLength="10" /><br>
电话：<asp:TextBox ID="tbtel" runat="server" MaxLength="50" /><br>
邮箱：<asp:TextBox ID="tbmail" runat="server" MaxLength="35" /><br>
区域：<asp:TextBox ID="tbregions" runat="server" MaxLength="50" /><br>
价格：<asp:TextBox ID="tbprice" runat="server" MaxLength="50" /><br>
要求：<asp:TextBox ID="tbcontent" runat="server" TextMode="MultiLine" /><br>
<asp:Button ID="btnok" runat="server" Text="提交委托" OnClick="btnok_Click" /></div>
