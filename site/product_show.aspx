<%@ Page Language="C#" AutoEventWireup="true" CodeFile="product_show.aspx.cs" Inherits="product_show" %>
<%@ Register Src="UC_Top.ascx" TagName="UC_Top" TagPrefix="uc1" %>
<%@ Register Src="UC_foot.ascx" TagName="UC_foot" TagPrefix="uc2" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>产品详情</title>
</head>
<body>
<form id="form1" runat="server">
    <uc1:UC_Top ID="UC_Top1" runat="server" />
    <div class="main">
        <table border="0" cellpadding="4" cellspacing="0">
            <tr>
                <td rowspan="7"><img id="IMG1" runat="server" alt="" width="300" /></td>
                <td>产品名称：<asp:Literal ID="productnameliteral" runat="server"></asp:Literal></td>
            </tr>
            <tr><td>产品类别：<asp:Literal ID="type_1nameliteral" runat="server"></asp:Literal></td></tr>
            <tr><td>浏览次数：<asp:Literal ID="pointcountliteral" runat="server"></asp:Literal></td></tr>
            <tr><td>库存：<asp:Literal ID="countliteral" runat="server"></asp:Literal></td></tr>
            <tr><td>数量：<asp:Literal ID="sellcountliteral" runat="server"></asp:Literal></td></tr>
            <tr><td>市场价：<asp:Literal ID="priceliteral" runat="server"></asp:Literal></td></tr>
            <tr><td>会员价：<asp:Literal ID="userpriceliteral" runat="server"></asp:Literal></td></tr>
        </table>
        <h3>产品介绍</h3>
        <div><asp:Literal ID="descriptionliteral" runat="server"></asp:Literal></div>
        <div>
            <asp:HyperLink ID="Hl_pre" runat="server">上一产品</asp:HyperLink>
            <asp:HyperLink ID="Hl_next" runat="server">下一产品</asp:HyperLink>
        </div>
    </div>
    <uc2:UC_foot ID="UC_foot1" runat="server" />
</form>
</body>
</html>
