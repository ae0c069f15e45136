<%@ Page Language="C#" AutoEventWireup="true" CodeFile="News_show.aspx.cs" Inherits="News_show" %>
<%@ Register Src="UC_Top.ascx" TagName="UC_Top" TagPrefix="uc1" %>
<%@ Register Src="UC_foot.ascx" TagName="UC_foot" TagPrefix="uc2" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>新闻内容</title>
</head>
<body>
<form id="form1" runat="server">
    <uc1:UC_Top ID="UC_Top1" runat="server" />
    <div class="main">
        <h2><asp:Label ID="lbltitle" runat="server"></asp:Label></h2>
        <div>
            作者：<asp:Label ID="lblauthor" runat="server"></asp:Label>
            时间：<asp:Label ID="lblsubtime" runat="server"></asp:Label>
            点击：<asp:Label ID="lblhit" runat="server"></asp:Label>
        </div>
        <div><asp:Label ID="lblcontent" runat="server"></asp:Label></div>
    </div>
    <uc2:UC_foot ID="UC_foot1" runat="server" />
</form>
</body>
</html>
