<%@ Page Language="C#" AutoEventWireup="true" CodeFile="index.aspx.cs" Inherits="Admin_bak" %>
<%@ Register Src="Menu.ascx" TagName="Menu" TagPrefix="uc1" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>后台管理</title>
</head>
<body>
<form id="form1" runat="server">
    <uc1:Menu ID="Menu1" runat="server" />
    <div class="main">
        <div class="re">数据库备份</div>
        <asp:Button ID="Button1" runat="server" Text="备份并下载数据库" OnClick="Button1_Click" />
    </div>
</form>
</body>
</html>
