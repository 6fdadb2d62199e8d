<%@ Page Language="C#" AutoEventWireup="true" Inherits="ShowSell" %>
<%@ Register Src="~/UserControl/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/NavSell.ascx" TagName="NavSell" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/UserComments.ascx" TagName="UserComments" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>二手房详情</title></head>
<body>
<form id="form1" runat="server">
<uc1:Header ID="Header1" runat="server" />
<uc1:NavSell ID="NavSell1" runat="server" />
<p><a href="SellList.aspx">二手房</a></p>
<asp:DetailsView ID="dvSell" runat="server" AutoGenerateRows="false">
  <Fields>
    <asp:BoundField DataField="Title" HeaderText="标题" />
    <asp:BoundField DataField="SellPrice" HeaderText="售价(万)" />
    <asp:BoundField DataField="RegionName" HeaderText="区域" />
    <asp:BoundField DataField="AreaName" HeaderText="地段" />
    <asp:BoundField DataField="QuarterName" HeaderText="小区" />
    <asp:BoundField DataField="Address" HeaderText="地址" />
    <asp:BoundField DataField="LeiXing" HeaderText="类型" />
    <asp:BoundField DataField="HuXing" HeaderText="户型" />
    <asp:BoundField DataField="HouseSize" HeaderText="面积(平米)" />
    <asp:BoundField DataField="Floors" HeaderText="楼层" />
    <asp:BoundField DataField="TopFloors" HeaderText="总楼层" />
    <asp:BoundField DataField="HouseAge" HeaderText="房龄" />
    <asp:BoundField DataField="FangWei" HeaderText="朝向" />
    <asp:BoundField DataField="ZhuangXiu" HeaderText="装修" />
    <asp:BoundField DataField="FCZ" HeaderText="房产证" />
    <asp:BoundField DataField="PayType" HeaderText="付款方式" />
    <asp:CheckBoxField DataField="IsSelled" HeaderText="已成交" />
    <asp:BoundField DataField="RealName" HeaderText="联系人" />
    <asp:BoundField DataField="Tel" HeaderText="电话" />
    <asp:BoundField DataField="Mobile" HeaderText="手机" />
    <asp:BoundField DataField="AddDate" HeaderText="发布时间" />
    <asp:BoundField DataField="Details" HeaderText="详细说明" HtmlEncode="false" />
  </Fields>
</asp:DetailsView>
<uc1:UserComments ID="UserComments1" runat="server" />
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
