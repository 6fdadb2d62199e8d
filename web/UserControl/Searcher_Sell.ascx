<%@ Control Language="C#" AutoEventWireup="true" Inherits="Searcher_Sell" %>
<div>二手房搜索：
<asp:DropDownList ID="ddlRegion" runat="server" />
<asp:DropDownList ID="ddlsellprice" runat="server">
  <asp:ListItem>不限</asp:ListItem><asp:ListItem>30万以内</asp:ListItem><asp:ListItem>50万以内</asp:ListItem><asp:ListItem>80万以内</asp:ListItem>
  <asp:ListItem>100万以内</asp:ListItem><asp:ListItem>120万以内</asp:ListItem><asp:ListItem>150万以内</asp:ListItem><asp:ListItem>180万以内</asp:ListItem>
  <asp:ListItem>220万以内</asp:ListItem><asp:ListItem>250万以内</asp:ListItem><asp:ListItem>280万以内</asp:ListItem><asp:ListItem>320万以内</asp:ListItem>
  <asp:ListItem>350万以内</asp:ListItem><asp:ListItem>400万以内</asp:ListItem><asp:ListItem>450万以内</asp:ListItem><asp:ListItem>500万以内</asp:ListItem>
  <asp:ListItem>1000万以上</asp:ListItem>
</asp:DropDownList>
<asp:DropDownList ID="ddlselldate" runat="server">
  <asp:ListItem>不限</asp:ListItem><asp:ListItem>三天内</asp:ListItem><asp:ListItem>一周内</asp:ListItem><asp:ListItem>半个月内</asp:ListItem><asp:ListItem>一个月内</asp:ListItem>
</asp:DropDownList>
关键字：<asp:TextBox ID="tbsellkeyword" runat="server" />
<asp:ImageButton ID="sellim" runat="server" ImageUrl="~/images/search.gif" AlternateText="搜索" OnClick="sellim_Click" />
</div>
