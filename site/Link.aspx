<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Link.aspx.cs" Inherits="Link" %>
<%@ Register Src="UC_Top.ascx" TagName="UC_Top" TagPrefix="uc1" %>
<%@ Register Src="UC_foot.ascx" TagName="UC_foot" TagPrefix="uc2" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>友情链接</title>
</head>
<body>
<form id="form1" runat="server">
    <uc1:UC_Top ID="UC_Top1" runat="server" />
    <div class="main">
        <h2>友情链接</h2>
        <asp:DataList ID="DataList1" runat="server" RepeatColumns="6" RepeatDirection="Horizontal">
            <ItemTemplate>
                <a href='<%# Eval("linkurl") %>' target="_blank"><%# Eval("linkname") %></a>
            </ItemTemplate>
        </asp:DataList>
        <h3>申请友情链接</h3>
        <table border="0" cellpadding="4" cellspacing="0">
            <tr><td>网站名称：</td><td><asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></td></tr>
            <tr><td>网站地址：</td><td><asp:TextBox ID="TextBox2" runat="server"></asp:TextBox></td></tr>
            <tr><td>Logo地址：</td><td><asp:TextBox ID="TextBox3" runat="server"></asp:TextBox></td></tr>
            <tr><td>链接类型：</td><td><asp:DropDownList ID="DropDownList1" runat="server">
                <asp:ListItem Value="0">文字链接</asp:ListItem>
                <asp:ListItem Value="1">图片链接</asp:ListItem>
            </asp:DropDownList></td></tr>
            <tr><td>显示位置：</td><td><asp:DropDownList ID="DropDownList2" runat="server">
                <asp:ListItem Value="0">首页和内页</asp:ListItem>
                <asp:ListItem Value="1">首页</asp:ListItem>
                <asp:ListItem Value="2">内页</asp:ListItem>
            </asp:DropDownList></td></tr>
            <tr><td>链接分类：</td><td><asp:DropDownList ID="DropDownList3" runat="server"></asp:DropDownList></td></tr>
            <tr><td>网站简介：</td><td><asp:TextBox ID="TextBox4" runat="server" TextMode="MultiLine" Rows="4"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="提交申请" OnClick="Button1_Click" /></td></tr>
        </table>
    </div>
    <uc2:UC_foot ID="UC_foot1" runat="server" />
</form>
</body>
</html>
