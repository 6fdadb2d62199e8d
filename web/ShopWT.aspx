<%@ Page Language="C#" AutoEventWireup="true" Inherits="ShopWT" %>
<%@ Register Src="~/UserControl/ShopHeader.ascx" TagName="ShopHeader" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/ShopRight.ascx" TagName="ShopRight" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/Footer.ascx" TagName="Footer" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AgentWT.ascx" TagName="AgentWT" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title>委托经纪人</title></head>
<body>
<form id="form1" runat="server">
<uc1:ShopHeader ID="ShopHeader1" runat="server" />
<uc1:ShopRight ID="ShopRight1" runat="server" />
<uc1:AgentWT ID="AgentWT1" runat="server" />
<uc1:Footer ID="Footer1" runat="server" />
</form>
</body>
</html>
