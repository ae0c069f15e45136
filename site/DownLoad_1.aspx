<%@ Page Language="C#" AutoEventWireup="true" CodeFile="DownLoad_1.aspx.cs" Inherits="DownLoad_1" %>
<%@ Register Src="UC_Top.ascx" TagName="UC_Top" TagPrefix="uc1" %>
<%@ Register Src="UC_foot.ascx" TagName="UC_foot" TagPrefix="uc2" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>下载详情</title>
</head>
<body>
<form id="form1" runat="server">
    <uc1:UC_Top ID="UC_Top1" runat="server" />
    <div class="main">
        <h2>下载详情</h2>
        <table border="0" cellpadding="4" cellspacing="0">
            <tr>
                <td rowspan="6"><img id="IMG1" runat="server" alt="" width="200" /></td>
                <td>软件名称：<asp:Label ID="sname" runat="server"></asp:Label></td>
            </tr>
            <tr><td>软件类别：<asp:Label ID="stype" runat="server"></asp:Label></td></tr>
            <tr><td>下载次数：<asp:Label ID="shits" runat="server"></asp:Label></td></tr>
            <tr><td>软件大小：<asp:Label ID="sbig" runat="server"></asp:Label></td></tr>
            <tr><td>更新时间：<asp:Label ID="stime" runat="server"></asp:Label></td></tr>
            <tr><td>运行环境：<asp:Label ID="sfw" runat="server"></asp:Label></td></tr>
        </table>
        <h3>软件介绍</h3>
        <asp:Label ID="sintroduce" runat="server"></asp:Label>
    </div>
    <uc2:UC_foot ID="UC_foot1" runat="server" />
</form>
</body>
</html>
