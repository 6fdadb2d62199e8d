<%@ Page Language="C#" AutoEventWireup="true" Inherits="fenvanex_left" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>管理菜单</title>
</head>
<body>
<form id="form1" runat="server">
<p><a href="<%= SiteUrl %>" target="_blank"><%= SiteName %></a></p>
<asp:TreeView ID="TreeView1" runat="server" Target="main">
<Nodes>
<asp:TreeNode Text="系统设置" SelectAction="Expand">
<asp:TreeNode Text="后台首页" NavigateUrl="right.aspx" />
<asp:TreeNode Text="系统设置" NavigateUrl="Sys.aspx" />
<asp:TreeNode Text="网站信息" NavigateUrl="SiteInfo.aspx" />
<asp:TreeNode Text="积分与支付设置" NavigateUrl="pay.aspx" />
<asp:TreeNode Text="修改密码" NavigateUrl="UpdatePP.aspx" />
<asp:TreeNode Text="区域管理" NavigateUrl="Region.aspx" />
<asp:TreeNode Text="商圈管理" NavigateUrl="Region_Area.aspx" />
<asp:TreeNode Text="友情链接" NavigateUrl="Links.aspx" />
<asp:TreeNode Text="添加友情链接" NavigateUrl="Link_View.aspx" />
<asp:TreeNode Text="留言反馈" NavigateUrl="Feedback.aspx" />
<asp:TreeNode Text="数据备份" NavigateUrl="BackUp.aspx" />
<asp:TreeNode Text="ES管理" NavigateUrl="ES.aspx" />
<asp:TreeNode Text="ES评论" NavigateUrl="ESComm.aspx" />
<asp:TreeNode Text="添加用户" NavigateUrl="AddUser.aspx" />
<asp:TreeNode Text="添加搬家公司" NavigateUrl="AddMovingCompany.aspx" />
<asp:TreeNode Text="重新登陆" NavigateUrl="login.aspx" Target="_top" />
<asp:TreeNode Text="退出登陆" NavigateUrl="logout.aspx" Target="_top" />
</asp:TreeNode>
<asp:TreeNode Text="会员管理" SelectAction="Expand">
<asp:TreeNode Text="会员列表" NavigateUrl="SiteUsers.aspx" />
<asp:TreeNode Text="会员资料" NavigateUrl="User_View.aspx" />
</asp:TreeNode>
<asp:TreeNode Text="出租管理" SelectAction="Expand">
<asp:TreeNode Text="出租信息" NavigateUrl="RentInfo.aspx" />
<asp:TreeNode Text="出租详情" NavigateUrl="Rent_View.aspx" />
<asp:TreeNode Text="出租评论" NavigateUrl="RentComm.aspx" />
<asp:TreeNode Text="出租搜索记录" NavigateUrl="Rent_SearchRecord.aspx" />
</asp:TreeNode>
<asp:TreeNode Text="出售管理" SelectAction="Expand">
<asp:TreeNode Text="出售信息" NavigateUrl="SellInfo.aspx" />
<asp:TreeNode Text="出售详情" NavigateUrl="Sell_View.aspx" />
<asp:TreeNode Text="出售评论" NavigateUrl="SellComm.aspx" />
<asp:TreeNode Text="出售搜索记录" NavigateUrl="Sell_SearchRecord.aspx" />
</asp:TreeNode>
<asp:TreeNode Text="求租求购" SelectAction="Expand">
<asp:TreeNode Text="求租信息" NavigateUrl="QiuZuInfo.aspx" />
<asp:TreeNode Text="求租详情" NavigateUrl="QiuZu_View.aspx" />
<asp:TreeNode Text="求购信息" NavigateUrl="BuyInfo.aspx" />
<asp:TreeNode Text="求购详情" NavigateUrl="Buy_View.aspx" />
</asp:TreeNode>
<asp:TreeNode Text="楼盘管理" SelectAction="Expand">
<asp:TreeNode Text="楼盘列表" NavigateUrl="LouPans.aspx" />
<asp:TreeNode Text="添加楼盘" NavigateUrl="AddLouPan.aspx" />
<asp:TreeNode Text="楼盘详情" NavigateUrl="LouPan_View.aspx" />
<asp:TreeNode Text="上传楼盘图片" NavigateUrl="AddLouPan_Pic.aspx" />
<asp:TreeNode Text="楼盘图片" NavigateUrl="LouPanPic.aspx" />
<asp:TreeNode Text="楼盘图片详情" NavigateUrl="LouPanPic_View.aspx" />
<asp:TreeNode Text="楼盘户型" NavigateUrl="LouPanHuXing.aspx" />
<asp:TreeNode Text="户型详情" NavigateUrl="LouPanHuXing_View.aspx" />
<asp:TreeNode Text="楼盘评论" NavigateUrl="LouPans_Comm.aspx" />
<asp:TreeNode Text="楼盘团购" NavigateUrl="LPTG.aspx" />
<asp:TreeNode Text="团购详情" NavigateUrl="LPTG_View.aspx" />
</asp:TreeNode>
<asp:TreeNode Text="经纪人店铺" SelectAction="Expand">
<asp:TreeNode Text="店铺列表" NavigateUrl="AgentShops.aspx" />
<asp:TreeNode Text="店铺详情" NavigateUrl="Shop_View.aspx" />
<asp:TreeNode Text="店铺留言" NavigateUrl="ShopMsg.aspx" />
<asp:TreeNode Text="委托信息" NavigateUrl="WT.aspx" />
</asp:TreeNode>
<asp:TreeNode Text="资讯问答" SelectAction="Expand">
<asp:TreeNode Text="资讯列表" NavigateUrl="News.aspx" />
<asp:TreeNode Text="添加资讯" NavigateUrl="AddNews.aspx" />
<asp:TreeNode Text="资讯详情" NavigateUrl="News_View.aspx" />
<asp:TreeNode Text="资讯栏目" NavigateUrl="NewsClass.aspx" />
<asp:TreeNode Text="资讯分类" NavigateUrl="News_SubClass.aspx" />
<asp:TreeNode Text="资讯评论" NavigateUrl="NewsComm.aspx" />
<asp:TreeNode Text="网站公告" NavigateUrl="siteAffiches.aspx" />
</asp:TreeNode>
<asp:TreeNode Text="论坛管理" SelectAction="Expand">
<asp:TreeNode Text="帖子列表" NavigateUrl="BBS.aspx" />
<asp:TreeNode Text="帖子详情" NavigateUrl="BBS_View.aspx" />
<asp:TreeNode Text="论坛版块" NavigateUrl="BBS_Class.aspx" />
<asp:TreeNode Text="论坛子版块" NavigateUrl="BBS_SubClass.aspx" />
<asp:TreeNode Text="回复管理" NavigateUrl="BBS_Reply.aspx" />
<asp:TreeNode Text="回复详情" NavigateUrl="BBS_Reply_View.aspx" />
<asp:TreeNode Text="论坛设置" NavigateUrl="BBS_Settings.aspx" />
</asp:TreeNode>
<asp:TreeNode Text="订单广告" SelectAction="Expand">
<asp:TreeNode Text="积分订单" NavigateUrl="UserOrders.aspx" />
<asp:TreeNode Text="订单详情" NavigateUrl="Order_View.aspx" />
<asp:TreeNode Text="广告位" NavigateUrl="AdInfo.aspx" />
<asp:TreeNode Text="广告管理" NavigateUrl="AD_View.aspx" />
<asp:TreeNode Text="广告详情" NavigateUrl="ShowAD.aspx" />
</asp:TreeNode>
</Nodes>
</asp:TreeView>
</form>
</body>
</html>
