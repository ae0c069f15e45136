<%@ Page Language="C#" AutoEventWireup="true" CodeFile="GuestBook.aspx.cs" Inherits="GuestBook" %>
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
        <h2>留言列表</h2>
        <a href="GuestBook_1.aspx">我要留言</a>
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
            <div>
                <h4><%# Eval("title") %></h4>
                <div>留言人：<%# Eval("name") %> 时间：<%# Eval("subtime") %></div>
                <div><%# Eval("content") %></div>
                <div>回复：<%# Eval("Reply") %> <%# Eval("Replytime") %></div>
            </div>
            </ItemTemplate>
        </asp:Repeater>
        <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged" HorizontalAlign="Center">
        </webdiyer:AspNetPager>
    </div>
    <uc2:UC_foot ID="UC_foot1" runat="server" />
</form>
</body>
</html>
