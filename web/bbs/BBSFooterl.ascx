<%@ Control Language="C#" AutoEventWireup="true" Inherits="BBS_BBSFooterl" %>
<hr />
<div>房产论坛 <a href="/bbs/Default.aspx">论坛首页</a> <a href="/">网站首页</a></div>
