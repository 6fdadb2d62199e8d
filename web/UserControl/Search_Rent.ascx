<%@ Control Language="C#" AutoEventWireup="true" Inherits="Search_Rent" %>
<div>搜索出租房：
<asp:DropDownList ID="ddlRegion" runat="server" />
<asp:DropDownList ID="ddlEndPrice" runat="server">
<asp:ListItem>不限</asp:ListItem><asp:ListItem>400以内</asp:ListItem><asp:ListItem>600以内</asp:ListItem><asp:ListItem>800以内</asp:ListItem><asp:ListItem>1000以内</asp:ListItem><asp:ListItem>1200以内</asp:ListItem><asp:ListItem>1400以内</asp:ListItem><asp:ListItem>1600以内</asp:ListItem><asp:ListItem>1800以内</asp:ListItem><asp:ListItem>2000以内</asp:ListItem><asp:ListItem>2200以内</asp:ListItem><asp:ListItem>2400以内</asp:ListItem><asp:ListItem>2600以内</asp:ListItem><asp:ListItem>2800以内</asp:ListItem><asp:ListItem>3000以内</asp:ListItem><asp:ListItem>3500以内</asp:ListItem><asp:ListItem>4000以内</asp:ListItem><asp:ListItem>4500以内</asp:ListItem><asp:ListItem>5000以内</asp:ListItem><asp:ListItem>5000以上</asp:ListItem>
</asp:DropDownList>
<asp:DropDownList ID="ddlAddedDate" runat="server"><asp:ListItem>不限</asp:ListItem><asp:ListItem>三天内</asp:ListItem><asp:ListItem>一周内</asp:ListItem><asp:ListItem>半个月内</asp:ListItem><asp:ListItem>一个月内</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlHeZu" runat="server"><asp:ListItem>不限</asp:ListItem><asp:ListItem>整租</asp:ListItem><asp:ListItem>日租</asp:ListItem><asp:ListItem>短租</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlPersonOrAgent" runat="server"><asp:ListItem>个人</asp:ListItem><asp:ListItem>经纪人</asp:ListItem></asp:DropDownList>
关键字<asp:TextBox ID="tbKeyword" runat="server" />
<asp:ImageButton ID="btnFind" runat="server" ImageUrl="~/images/search.gif" AlternateText="搜索" OnClick="btnFind_Click" />
</div>
