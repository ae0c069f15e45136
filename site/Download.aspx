<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Download.aspx.cs" Inherits="DownLoad" %>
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
        <h2>下载中心</h2>
        <table border="0" cellpadding="4" cellspacing="0" width="100%">
            <tr><th>软件名称</th><th>类别</th><th>大小</th><th>下载次数</th><th>更新时间</th></tr>
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
            <tr>
                <td><a href='DownLoad_1.aspx?idd=<%# Eval("id") %>'><%# Eval("softname") %></a></td>
                <td><%# Eval("typename") %></td>
                <td><%# Eval("daxiao") %></td>
                <td><%# Eval("hits") %></td>
                <td><%# Eval("idate") %></td>
            </tr>
            </ItemTemplate>
        </asp:Repeater>
        </table>
        <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged" HorizontalAlign="Center">
        </webdiyer:AspNetPager>
    </div>
    <uc2:UC_foot ID="UC_foot1" runat="server" />
</form>
</body>
</html>
