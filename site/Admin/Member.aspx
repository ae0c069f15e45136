<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Member.aspx.cs" Inherits="Admin_Member" Title="会员管理" %>
<%@ Register Src="Menu.ascx" TagName="Menu" TagPrefix="uc1" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">
    <div id="mainCon">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">会员管理</a>
			<a href="Member.aspx">会员列表</a>
		</div>
        <div class="frame">
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="id"
                OnRowDeleting="GridView1_RowDeleting" CellPadding="4" Width="100%" BackColor="White"
                BorderColor="Gainsboro" BorderStyle="None" BorderWidth="1px">
                <RowStyle BackColor="White" ForeColor="#000066" />
                <Columns>
                    <asp:TemplateField HeaderText="用户名">
                        <ItemTemplate>
                            <%# Eval("username") %>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="性别">
                        <ItemTemplate>
                            <%# Eval("sex") %>
                        </ItemTemplate>
                        <HeaderStyle Width="40px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="电子邮件">
                        <ItemTemplate>
                            <%# Eval("email") %>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="公司名称">
                        <ItemTemplate>
                            <%# Eval("firmname") %>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="电话">
                        <ItemTemplate>
                            <%# Eval("ring") %>
                        </ItemTemplate>
                        <HeaderStyle Width="100px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="注册时间">
                        <ItemTemplate>
                            <%# Eval("join_date") %>
                        </ItemTemplate>
                        <HeaderStyle Width="140px" />
                    </asp:TemplateField>
                    <asp:TemplateField ShowHeader="False">
                        <ItemTemplate>
                            <asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete"
                                OnClientClick="return confirm('确认删除？')">删除</asp:LinkButton>
                        </ItemTemplate>
                        <HeaderStyle Width="50px" />
                    </asp:TemplateField>
                </Columns>
                <HeaderStyle BackColor="#44545E" Font-Bold="True" ForeColor="White" />
            </asp:GridView>
        </div>
			<div class="frame">
			<table width="100%"  border="0" cellpadding="0" cellspacing="0" class="form_style">
                        <tr>
                            <td colspan="2" class="style2">
                                添加会员</td>
                        </tr>
                        <tr>
                            <td class="std1">用户名：</td>
                            <th align="left"><asp:TextBox ID="TextBox_username" runat="server"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">密码：</td>
                            <th align="left"><asp:TextBox ID="TextBox_password" runat="server" TextMode="Password"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">密码问题：</td>
                            <th align="left"><asp:TextBox ID="TextBox_question" runat="server"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">问题答案：</td>
                            <th align="left"><asp:TextBox ID="TextBox_solution" runat="server"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">性别：</td>
                            <th align="left">
                                <asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                                    <asp:ListItem Selected="True">男</asp:ListItem>
                                    <asp:ListItem>女</asp:ListItem>
                                </asp:RadioButtonList></th>
                        </tr>
                        <tr>
                            <td class="std1">电子邮件：</td>
                            <th align="left"><asp:TextBox ID="TextBox_email" runat="server"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">个人主页：</td>
                            <th align="left"><input name="homepage" type="text" /></th>
                        </tr>
                        <tr>
                            <td class="std1">公司名称：</td>
                            <th align="left"><input name="CompanyName" type="text" /></th>
                        </tr>
                        <tr>
                            <td class="std1">联系地址：</td>
                            <th align="left"><asp:TextBox ID="TextBox_address" runat="server" Width="300px"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">联系人：</td>
                            <th align="left"><input name="Receiver" type="text" /></th>
                        </tr>
                        <tr>
                            <td class="std1">邮政编码：</td>
                            <th align="left"><asp:TextBox ID="TextBox8" runat="server"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">电话：</td>
                            <th align="left"><asp:TextBox ID="TextBox_ring" runat="server"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">传真：</td>
                            <th align="left"><input name="Fax" type="text" /></th>
                        </tr>
                        <tr>
                            <td class="std1">
                            </td>
                            <th align="left">
                                <asp:Button ID="Button1" runat="server" Text="添加会员" OnClick="Button1_Click" />
                            </th>
                        </tr>
                    </table>
			</div>
    </div>
    </div>
</form>
</body>
</html>
