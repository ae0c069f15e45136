<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Job.aspx.cs" Inherits="Job" %>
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
        <h2>招聘英才</h2>
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
            <table border="0" cellpadding="4" cellspacing="0" width="100%">
                <tr><td>招聘职位：<%# Eval("inviter") %></td><td>招聘人数：<%# Eval("renshu") %></td></tr>
                <tr><td>工作地点：<%# Eval("address") %></td><td>待遇：<%# Eval("deal") %></td></tr>
                <tr><td>有效期限：<%# Eval("qixian") %></td><td>发布时间：<%# Eval("subtime") %></td></tr>
                <tr><td colspan="2">要求：<%# Eval("yaoqiu") %></td></tr>
            </table>
            </ItemTemplate>
        </asp:Repeater>
        <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged" HorizontalAlign="Center">
        </webdiyer:AspNetPager>
    </div>
    <uc2:UC_foot ID="UC_foot1" runat="server" />
</form>
</body>
</html>
