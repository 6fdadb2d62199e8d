<%@ Control Language="C#" AutoEventWireup="true" Inherits="AskHelper" %>
<div><a href="/AskCenter.aspx">专家答疑</a> | <a href="/AddAsk.aspx">我要提问</a> | <a href="/MyAsk.aspx">我的问题</a></div>
