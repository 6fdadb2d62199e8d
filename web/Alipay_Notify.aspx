<%@ Page Language="C#" AutoEventWireup="true" Inherits="Alipay_Notify" %>
