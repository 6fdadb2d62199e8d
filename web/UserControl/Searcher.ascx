<%@ Control Language="C#" AutoEventWireup="true" Inherits="Searcher" %>
<div id="searcher">
二手房：<asp:DropDownList ID="ddlsellregion" runat="server" />
<asp:DropDownList ID="ddlsellprice" runat="server"><asp:ListItem>不限</asp:ListItem><asp:ListItem>30万以内</asp:ListItem><asp:ListItem>50万以内</asp:ListItem><asp:ListItem>100万以内</asp:ListItem><asp:ListItem>220万以内</asp:ListItem><asp:ListItem>1000万以上</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlselldate" runat="server"><asp:ListItem>不限</asp:ListItem><asp:ListItem>三天内</asp:ListItem><asp:ListItem>一周内</asp:ListItem><asp:ListItem>半个月内</asp:ListItem><asp:ListItem>一个月内</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="tbsellkeyword" runat="server" /> <asp:ImageButton ID="btnsellfind" runat="server" AlternateText="搜二手房" ImageUrl="~/images/search.gif" OnClick="btnsellfind_Click" /><br />
出租房：<asp:DropDownList ID="ddlrentregion" runat="server" />
<asp:DropDownList ID="ddlEndPrice" runat="server"><asp:ListItem>不限</asp:ListItem><asp:ListItem>1000以内</asp:ListItem><asp:ListItem>2000以内</asp:ListItem><asp:ListItem>3000以内</asp:ListItem><asp:ListItem>5000以内</asp:ListItem><asp:ListItem>5000以上</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlAddedDate" runat="server"><asp:ListItem>不限</asp:ListItem><asp:ListItem>三天内</asp:ListItem><asp:ListItem>一周内</asp:ListItem><asp:ListItem>半个月内</asp:ListItem><asp:ListItem>一个月内</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlHeZu" runat="server"><asp:ListItem>不限</asp:ListItem><asp:ListItem>整租</asp:ListItem><asp:ListItem>日租</asp:ListItem><asp:ListItem>短租</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="ddlPersonOrAgent" runat="server"><asp:ListItem>个人</asp:ListItem><asp:ListItem>经纪人</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="tbrentkw" runat="server" /> <asp:ImageButton ID="btnrentfind" runat="server" AlternateText="搜出租房" ImageUrl="~/images/search.gif" OnClick="btnrentfind_Click" /><br />
<asp:DataList ID="regionList" runat="server" RepeatDirection="Horizontal"><ItemTemplate><%# Eval("RegionName") %></ItemTemplate></asp:DataList>
新楼盘：<asp:TextBox ID="TextBox1" runat="server" /> <asp:ImageButton ID="imlp" runat="server" AlternateText="搜楼盘" ImageUrl="~/images/search.gif" OnClick="imlp_Click" />
专家答疑：<asp:TextBox ID="tbkw" runat="server" /> <asp:ImageButton ID="btnsearchnews" runat="server" AlternateText="搜问答" ImageUrl="~/images/search.gif" OnClick="btnsearchnews_Click" />
</div>
