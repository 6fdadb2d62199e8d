<%@ Page Language="C#" AutoEventWireup="true" Inherits="AskCenter" %>
<%@ Register Src="~/UserControl/Searcher_Ask.ascx" TagName="Searcher_Ask" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AskClassList.ascx" TagName="AskClassList" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AskFinished.ascx" TagName="AskFinished" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AskGetUserHot.ascx" TagName="AskGetUserHot" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/AskHelper.ascx" TagName="AskHelper" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>专家答疑</title></head>
<body>
<form id="form1" runat="server">
  <h2>专家答疑</h2>
  <p><a href="AddAsk.aspx">我要提问</a> | <a href="MyAsk.aspx">我的提问</a> | <a href="AskList.aspx">全部问题</a></p>
  <uc1:AskHelper ID="AskHelper1" runat="server" />
  <uc1:Searcher_Ask ID="Searcher_Ask1" runat="server" />
  <uc1:AskClassList ID="AskClassList1" runat="server" />
  <uc1:AskFinished ID="AskFinished1" runat="server" />
  <uc1:AskGetUserHot ID="AskGetUserHot1" runat="server" />
</form>
</body>
</html>
