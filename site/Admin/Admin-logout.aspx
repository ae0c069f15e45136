<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin-logout.aspx.cs" Inherits="Admin_logout" %>
