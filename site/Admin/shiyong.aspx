<%@ Page Language="C#" AutoEventWireup="true" CodeFile="shiyong.aspx.cs" Inherits="Admin_shiyong" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>试用版</title>
</head>
<body>
    <div class="main">本程序为试用版，此功能在试用版中不能使用。<a href="javascript:history.back()">返回</a></div>
</body>
</html>
