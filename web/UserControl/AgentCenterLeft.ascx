<%@ Control Language="C#" AutoEventWireup="true" Inherits="AgentCenterLeft" %>
<div id="agentcenterleft">
<img src="<%= SPic %>" alt="头像" width="100" height="133" /><br />
<b><%= RealName %></b><br />
<%= Degree %><br />
<%= Score %><br />
<%= Counts %><br />
<%= LastLoginDate %><br />
<%= LastLoginIP %><br />
<%= RecomShop %>
<%= LoadEditPhotoUrl %>
<ul>
<li><a href="UserCenter.aspx">会员中心首页</a></li>
<li><a href="MyCenter_EditorUserInfo.aspx">修改个人资料</a></li>
<li><a href="UpdateMyPassword.aspx">修改登录密码</a></li>
<li><a href="AddSell.aspx">发布二手房</a> <a href="MySells.aspx">管理二手房</a> (<%= SellCounts %>)</li>
<li><a href="AddRent.aspx">发布出租房</a> <a href="MyRents.aspx">管理出租房</a> (<%= RentCounts %>)</li>
<li><a href="MySellComments.aspx">二手房评论</a> (<%= SellCommCounts %>)</li>
<li><a href="MyRentComments.aspx">出租房评论</a> (<%= RentCommCounts %>)</li>
<li><%= QG %> <%= FBQG %></li>
<li><%= QZ %> <%= FBQZ %></li>
<li><%= Affiche %></li>
<li><a href="MyBBSPost.aspx">我的帖子</a> (<%= BBSCounts %>)</li>
<li><a href="MyOrders.aspx">我的订单</a> (<%= OrderCounts %>)</li>
<li><a href="MyAsk.aspx">我的问答</a></li>
<li><a href="logout.aspx">退出登录</a></li>
</ul>
</div>
