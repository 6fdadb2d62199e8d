<%@ Control Language="C#" AutoEventWireup="true" Inherits="Searcher_LouPan" %>
<div>楼盘搜索：<asp:TextBox ID="tbkw" runat="server" MaxLength="15" />
<asp:ImageButton ID="imlp" runat="server" AlternateText="搜索楼盘" ImageUrl="~/images/pic.gif" CausesValidation="false" OnClick="imask_Click" />
</div>
