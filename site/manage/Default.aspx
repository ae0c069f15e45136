<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="manage_Default" %>
<%@ Register Src="~/Admin/Menu.ascx" TagName="Menu" TagPrefix="uc1" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>后台管理</title>
</head>
<body>
<form id="form1" runat="server">
    <uc1:Menu ID="Menu1" runat="server" />
</form>
</body>
</html>
