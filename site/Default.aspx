<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="_Default" %>
<%@ Register Src="UC_Top.ascx" TagName="UC_Top" TagPrefix="uc1" %>
<%@ Register Src="UC_foot.ascx" TagName="UC_foot" TagPrefix="uc2" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>首页</title>
</head>
<body>
<form id="form1" runat="server">
    <uc1:UC_Top ID="UC_Top1" runat="server" />
    <div class="main">
        <h3>公司简介</h3>
        <asp:Label ID="Label1" runat="server"></asp:Label>
        <a href="about.aspx">更多</a>

        <h3>最新动态</h3>
        <asp:DataList ID="DataList5" runat="server">
            <ItemTemplate>
                [<%# Eval("type") %>] <a href='News_show.aspx?sid=<%# Eval("id") %>'><%# Eval("title") %></a> <%# Eval("subtime") %>
            </ItemTemplate>
        </asp:DataList>

        <h3>公司新闻</h3>
        <asp:DataList ID="DataList1" runat="server">
            <ItemTemplate>
                <a href='News_show.aspx?sid=<%# Eval("id") %>'><%# Eval("title") %></a> <%# Eval("subtime") %>
            </ItemTemplate>
        </asp:DataList>

        <h3>产品展示</h3>
        <asp:DataList ID="DataList2" runat="server" RepeatColumns="4" RepeatDirection="Horizontal">
            <ItemTemplate>
                <a href='product_show.aspx?idd=<%# Eval("id") %>'><img src='uploads/product/small/<%# Eval("pic") %>' alt="" width="120" /><br /><%# Eval("pname") %></a>
            </ItemTemplate>
        </asp:DataList>

        <h3>成功案例</h3>
        <asp:DataList ID="DataList6" runat="server" RepeatColumns="4" RepeatDirection="Horizontal">
            <ItemTemplate>
                <a href='<%# Eval("url") %>' target="_blank"><img src='uploads/anli/small/<%# Eval("pic") %>' alt="" width="120" /><br /><%# Eval("title") %></a>
            </ItemTemplate>
        </asp:DataList>

        <h3>下载中心</h3>
        <asp:DataList ID="DataList4" runat="server">
            <ItemTemplate>
                [<%# Eval("type") %>] <a href='DownLoad_1.aspx?idd=<%# Eval("id") %>'><%# Eval("softname") %></a> <%# Eval("idate") %>
            </ItemTemplate>
        </asp:DataList>

        <h3>在线调查</h3>
        <asp:Label ID="lblTitle" runat="server"></asp:Label>
        <asp:RadioButtonList ID="RadioButtonList1" runat="server"></asp:RadioButtonList>
        <asp:CheckBoxList ID="CheckBoxList1" runat="server"></asp:CheckBoxList>
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="投票" OnClick="ImageButton1_Click" />
        <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="查看结果" OnClick="ImageButton2_Click" />

        <h3>友情链接</h3>
        <asp:DataList ID="DataList7" runat="server" RepeatColumns="6" RepeatDirection="Horizontal">
            <ItemTemplate>
                <a href='<%# Eval("linkurl") %>' target="_blank"><%# Eval("linkname") %></a>
            </ItemTemplate>
        </asp:DataList>
    </div>
    <uc2:UC_foot ID="UC_foot1" runat="server" />
</form>
</body>
</html>
