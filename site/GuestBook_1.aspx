<%@ Page Language="C#" AutoEventWireup="true" CodeFile="GuestBook_1.aspx.cs" Inherits="GuestBook_1" %>
<%@ Register Src="UC_Top.ascx" TagName="UC_Top" TagPrefix="uc1" %>
<%@ Register Src="UC_foot.ascx" TagName="UC_foot" TagPrefix="uc2" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">
    <uc1:UC_Top ID="UC_Top1" runat="server" />
    <div class="main">
        <h2>客户留言</h2>
        <table border="0" cellpadding="4" cellspacing="0">
            <tr><td>姓名：</td><td><asp:TextBox ID="tblname" runat="server"></asp:TextBox></td></tr>
            <tr><td>QQ：</td><td><asp:TextBox ID="tblqq" runat="server"></asp:TextBox></td></tr>
            <tr><td>邮箱：</td><td><asp:TextBox ID="tblemail" runat="server"></asp:TextBox></td></tr>
            <tr><td>电话：</td><td><asp:TextBox ID="tblphone" runat="server"></asp:TextBox></td></tr>
            <tr><td>标题：</td><td><asp:TextBox ID="tbltitle" runat="server" Width="300px"></asp:TextBox></td></tr>
            <tr><td>内容：</td><td><asp:TextBox ID="tblcontent" runat="server" TextMode="MultiLine" Rows="6" Width="300px"></asp:TextBox></td></tr>
            <tr><td></td><td><asp:Button ID="Save" runat="server" Text="提交留言" OnClick="Save_Click" /></td></tr>
        </table>
    </div>
    <uc2:UC_foot ID="UC_foot1" runat="server" />
</form>
</body>
</html>
