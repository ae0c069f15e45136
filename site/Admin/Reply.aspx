<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Reply.aspx.cs" Inherits="Admin_Reply" Title="回复留言" %>
<%@ Register Src="Menu.ascx" TagName="Menu" TagPrefix="uc1" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">
    <div id="mainCon">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">留言管理</a>
			<a href="GuestBook.aspx">留言列表</a>
		</div>
        <div class="frame">
            <asp:GridView ID="MyGridView" runat="server" AutoGenerateColumns="False" CellPadding="4" Width="100%"
                BackColor="White" BorderColor="Gainsboro" BorderStyle="None" BorderWidth="1px">
                <RowStyle BackColor="White" ForeColor="#000066" />
                <Columns>
                    <asp:TemplateField HeaderText="留言">
                        <ItemTemplate>
                            标题：<%# Eval("title") %><br />
                            留言人：<%# Eval("name") %> QQ：<%# Eval("qq") %> 邮箱：<%# Eval("email") %> 电话：<%# Eval("phone") %><br />
                            时间：<%# Eval("subtime") %> IP：<%# Eval("ip") %><br />
                            内容：<%# Eval("content") %><br />
                            回复：<%# Eval("Reply") %> <%# Eval("Replytime") %>
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
                <HeaderStyle BackColor="#44545E" Font-Bold="True" ForeColor="White" />
            </asp:GridView>
			<table width="100%"  border="0" cellpadding="0" cellspacing="0" class="form_style">
                        <tr>
                            <td class="std1" valign="top">
                                回复内容：</td>
                            <th align="left">
                                <asp:TextBox ID="txtReply" runat="server" TextMode="MultiLine" Rows="6" Width="400px"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">
                            </td>
                            <th align="left">
                                <asp:Button ID="Button1" runat="server" Text="回复" OnClick="Button1_Click" />
                                <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" />
                            </th>
                        </tr>
                    </table>
        </div>
    </div>
    </div>
</form>
</body>
</html>
