<%@ Control Language="C#" AutoEventWireup="true" Inherits="LoginUC" %>
<div id="loginuc">
<asp:TextBox ID="tbAcc" runat="server" Columns="10" /> <asp:TextBox ID="tbPwd" runat="server" TextMode="Password" Columns="10" />
<asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click1" CausesValidation="false" />
<asp:Button ID="btnreg" runat="server" Text="注册" OnClick="btnreg_Click1" CausesValidation="false" />
<%= LoginMsg %>
</div>
