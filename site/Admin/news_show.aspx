<%@ Page Language="C#" AutoEventWireup="true" CodeFile="news_show.aspx.cs" Inherits="Admin_news_show" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>新闻预览</title>
</head>
<body>
<form id="form1" runat="server">
    <div id="mainCon">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="Admin-NewsList.aspx?action=list">新闻管理</a> <a href="javascript:history.back()">返回</a></div>
			<div class="frame">
			<table width="100%"  border="0" cellpadding="0" cellspacing="0" class="form_style">
                <tr>
                    <td class="style2" align="center">
                        <asp:Label ID="lbltitle" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td align="center">
                        作者：<asp:Label ID="lblauthor" runat="server"></asp:Label>
                        发布时间：<asp:Label ID="lblsubtime" runat="server"></asp:Label>
                        点击：<asp:Label ID="lblhit" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="lblcontent" runat="server"></asp:Label></td>
                </tr>
            </table>
			</div>
        </div>
    </div>
</form>
</body>
</html>
