<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Product.aspx.cs" Inherits="Product" %>
<%@ Register Src="UC_Top.ascx" TagName="UC_Top" TagPrefix="uc1" %>
<%@ Register Src="UC_foot.ascx" TagName="UC_foot" TagPrefix="uc2" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>产品展示</title>
</head>
<body>
<form id="form1" runat="server">
    <uc1:UC_Top ID="UC_Top1" runat="server" />
    <div class="main">
        <h2>产品展示</h2>
        <asp:DataList ID="DataList1" runat="server" RepeatColumns="4" RepeatDirection="Horizontal">
            <ItemTemplate>
                <a href='product_show.aspx?idd=<%# Eval("id") %>'><img src='uploads/product/small/<%# Eval("pic") %>' alt="" width="120" /><br /><%# Eval("pname") %></a>
                <a href='uploads/product/<%# getdt(Eval("pic").ToString()) %>' target="_blank">大图</a>
            </ItemTemplate>
        </asp:DataList>
        <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged" HorizontalAlign="Center">
        </webdiyer:AspNetPager>
    </div>
    <uc2:UC_foot ID="UC_foot1" runat="server" />
</form>
</body>
</html>
