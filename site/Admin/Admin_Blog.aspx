<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_Blog.aspx.cs" Inherits="Admin_Admin_Blog" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>博客</title>
</head>
<body>
</body>
</html>
