<%@ Page Language="C#" AutoEventWireup="true" CodeFile="login.aspx.cs" Inherits="login" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>后台登录</title>
</head>
<body>
<form id="form1" runat="server">
    <table cellpadding="4" cellspacing="0" class="form_style" style="margin: 80px auto">
        <tr>
            <td>用户名：</td>
            <td><asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td>密&nbsp;&nbsp;码：</td>
            <td><asp:TextBox ID="TextBox2" runat="server" TextMode="Password"></asp:TextBox></td>
        </tr>
        <tr>
            <td>验证码：</td>
            <td><asp:TextBox ID="TextBox3" runat="server" Width="60px"></asp:TextBox>
                <img src="Code.aspx" alt="验证码" onclick="this.src='Code.aspx?'+Math.random()" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="登录" OnClick="ImageButton1_Click" />
                <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="重置" OnClick="ImageButton2_Click" /></td>
        </tr>
    </table>
</form>
</body>
</html>
