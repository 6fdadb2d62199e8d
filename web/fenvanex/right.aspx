<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_right" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8">
<title>后台首页</title>
</head>
<body>
<form id="form1" runat="server">
<h3>网站统计</h3>
<table border="1">
<tr><td>出租信息</td><td>共 <%= Rent %> 条，未审核 <%= RentNoAudited %> 条，推荐 <%= RentRecom %> 条，今日 <%= RentToday %> 条</td></tr>
<tr><td>求租信息</td><td>共 <%= Hire %> 条，今日 <%= HireToday %> 条</td></tr>
<tr><td>出售信息</td><td>共 <%= Sell %> 条，未审核 <%= SellNoAudited %> 条，推荐 <%= SellRecom %> 条，今日 <%= SellToday %> 条</td></tr>
<tr><td>求购信息</td><td>共 <%= Buy %> 条，今日 <%= BuyToday %> 条</td></tr>
<tr><td>评论</td><td>出租评论 <%= RentComments %> 条，出售评论 <%= SellCommments %> 条</td></tr>
<tr><td>经纪人店铺</td><td>共 <%= Shops %> 个，推荐 <%= ShopsRecom %> 个</td></tr>
<tr><td>会员</td><td>个人 <%= Person %> 个，经纪人 <%= Agent %> 个，今日注册 <%= UserToday %> 个</td></tr>
<tr><td>资讯</td><td>共 <%= News %> 条，未审核 <%= NewsNoAudited %> 条，推荐 <%= NesRecom %> 条，今日 <%= NewsToday %> 条</td></tr>
<tr><td>留言反馈</td><td>共 <%= Msg %> 条，今日 <%= MsgToday %> 条</td></tr>
<tr><td>友情链接</td><td>共 <%= Links %> 个，未审核 <%= LinksNoAudited %> 个</td></tr>
</table>
<h3>服务器信息</h3>
<table border="1">
<tr><td>服务器名</td><td><%= servername %></td></tr>
<tr><td>端口</td><td><%= serverport %></td></tr>
<tr><td>服务器IP</td><td><%= serversoft %></td></tr>
<tr><td>脚本超时</td><td><%= servertimeout %></td></tr>
<tr><td>工作目录</td><td><%= physicalpath %></td></tr>
<tr><td>本文件路径</td><td><%= tranlated %></td></tr>
<tr><td>操作系统</td><td><%= os %></td></tr>
<tr><td>.NET版本</td><td><%= dotnet %></td></tr>
<tr><td>数据组件</td><td><%= access %></td></tr>
<tr><td>邮件组件</td><td><%= jmail %></td></tr>
</table>
</form>
</body>
</html>
