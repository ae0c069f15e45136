<%@ Page Language="C#" AutoEventWireup="true" CodeFile="yongwei.aspx.cs" Inherits="Admin_yongwei" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>帮助</title>
</head>
<body>
    <div class="main">后台左侧菜单列出各项管理功能，点击进入后按列表、添加、修改操作。</div>
</body>
</html>
