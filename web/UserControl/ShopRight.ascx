<%@ Control Language="C#" AutoEventWireup="true" Inherits="ShopRight" %>
<div><img src="<%= SPic %>" alt="照片"><br>
姓名：<%= RealName %><br>头衔：<%= Degree %><br>区域：<%= Region %><br>积分：<%= Score %><br>
浏览：<%= Clicked %>次<br>登录：<%= Counts %><br>公司：<%= Company %><br>地址：<%= Address %><br>
电话：<%= Tel %><br>邮箱：<%= Mail %><br>QQ：<%= QQ %><br>简介：<%= Intro %></div>
