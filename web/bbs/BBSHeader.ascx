<%@ Control Language="C#" AutoEventWireup="true" Inherits="BBS_BBSHeader" %>
<div>
  <b>房产论坛</b>
  <a href="/">网站首页</a> |
  <a href="/bbs/Default.aspx">论坛首页</a> |
  <a href="/bbs/CateList.aspx?action=recom">推荐贴子</a> |
  <a href="/bbs/Post.aspx">发表新贴</a> |
  <a href="/MyBBSPost.aspx">我的贴子</a>
</div>
<hr />
