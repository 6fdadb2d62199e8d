<%@ Page Language="C#" AutoEventWireup="true" Inherits="Register" %>
<%@ Register Src="~/UserControl/Loging.ascx" TagName="Loging" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>会员注册</title></head>
<body>
<form id="form1" runat="server">
  <uc1:Loging ID="Loging1" runat="server" />
  <h2>请选择注册类型</h2>
  <p><a href="Reg-Per.aspx">个人会员注册</a>：发布出租、出售、求租、求购信息</p>
  <p><a href="Reg-Age.aspx">经纪人注册</a>：开设网上店铺，发布房源</p>
</form>
</body>
</html>
