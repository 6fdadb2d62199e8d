<%@ Page Language="C#" AutoEventWireup="true" Inherits="adclick" %>
