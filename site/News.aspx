<%@ Page Language="C#" AutoEventWireup="true" CodeFile="News.aspx.cs" Inherits="News" %>
<%@ Register Src="UC_Top.ascx" TagName="UC_Top" TagPrefix="uc1" %>
<%@ Register Src="UC_foot.ascx" TagName="UC_foot" TagPrefix="uc2" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">
    <uc1:UC_Top ID="UC_Top1" runat="server" />
    <div class="main">
        <h2>企业动态</h2>
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
                <div><a href='News_show.aspx?sid=<%# Eval("id") %>'><%# Eval("title") %></a> <%# Eval("subtime") %> 点击：<%# Eval("hits") %></div>
            </ItemTemplate>
        </asp:Repeater>
        <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged" HorizontalAlign="Center">
        </webdiyer:AspNetPager>
    </div>
    <uc2:UC_foot ID="UC_foot1" runat="server" />
</form>
</body>
</html>
