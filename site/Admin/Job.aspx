<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Job.aspx.cs" Inherits="Admin_Job" Title="招聘管理" %>
<%@ Register Src="Menu.ascx" TagName="Menu" TagPrefix="uc1" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">
    <div id="mainCon">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">招聘管理</a>
			<a href="?action=list">职位列表</a> |<a href="?action=add">添加职位</a> |<a href="?action=yp">应聘列表</a>
		</div>
        <asp:MultiView ID="MultiView1" ActiveViewIndex="0" runat="server">
        <asp:View ID="View1" runat="server">
        <div class="frame">
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="id"
                OnRowDataBound="GridView1_RowDataBound" OnRowDeleting="GridView1_RowDeleting" CellPadding="4"
                Width="100%" BackColor="White" BorderColor="Gainsboro" BorderStyle="None" BorderWidth="1px">
                <RowStyle BackColor="White" ForeColor="#000066" />
                <Columns>
                    <asp:TemplateField HeaderText="招聘职位">
                        <ItemTemplate>
                            <%# Eval("inviter") %>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="人数">
                        <ItemTemplate>
                            <%# Eval("renshu") %>
                        </ItemTemplate>
                        <HeaderStyle Width="60px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="工作地点">
                        <ItemTemplate>
                            <%# Eval("address") %>
                        </ItemTemplate>
                        <HeaderStyle Width="120px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="有效期限">
                        <ItemTemplate>
                            <%# Eval("qixian") %>
                        </ItemTemplate>
                        <HeaderStyle Width="90px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="发布时间">
                        <ItemTemplate>
                            <%# Eval("subtime") %>
                        </ItemTemplate>
                        <HeaderStyle Width="140px" />
                    </asp:TemplateField>
                    <asp:TemplateField ShowHeader="False">
                        <ItemTemplate>
                            <a href="?action=edit&idd=<%#Eval("id") %>">修改</a>
                            <asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete"
                                OnClientClick="return confirm('确认删除？')">删除</asp:LinkButton>
                        </ItemTemplate>
                        <HeaderStyle Width="90px" />
                    </asp:TemplateField>
                </Columns>
                <HeaderStyle BackColor="#44545E" Font-Bold="True" ForeColor="White" />
            </asp:GridView>
        </div>
        </asp:View>
        <asp:View ID="View2" runat="server">
			<div class="frame">
			<table width="100%"  border="0" cellpadding="0" cellspacing="0" class="form_style">
                        <tr>
                            <td colspan="2" class="style2">
                                <asp:Literal ID="SaveType" runat="server" Mode="Encode" Text="添加"></asp:Literal><asp:HiddenField ID="EditId"
                                    runat="server" />
                            </td>
                        </tr>
                        <tr>
                            <td class="std1">
                                招聘职位：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox_inviter" runat="server" Width="200px"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">
                                招聘人数：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox_shu" runat="server" Width="120px"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">
                                工作地点：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox_address" runat="server" Width="200px"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">
                                工资待遇：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox_deal" runat="server" Width="200px"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">
                                有效期限：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox_qixian" runat="server" Width="120px"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1" valign="top">
                                招聘要求：</td>
                            <th align="left">
                                <asp:TextBox ID="FreeTextBox1" runat="server" TextMode="MultiLine" Rows="10" Width="500px"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">
                            </td>
                            <th align="left">
                                <asp:Button ID="Save" runat="server" Text="添加招聘职位" OnClick="Save_Click" />
                                <input id="Button2" type="button" value="放弃修改" onclick="javascript:history.go(-1)" />
                            </th>
                        </tr>
                    </table>
			</div>
        </asp:View>
        <asp:View ID="View3" runat="server">
        <div class="frame">
            <asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="False" DataKeyNames="id"
                OnRowDataBound="GridView2_RowDataBound" OnRowDeleting="GridView2_RowDeleting" CellPadding="4"
                Width="100%" BackColor="White" BorderColor="Gainsboro" BorderStyle="None" BorderWidth="1px">
                <RowStyle BackColor="White" ForeColor="#000066" />
                <Columns>
                    <asp:TemplateField HeaderText="应聘职位">
                        <ItemTemplate>
                            <%# Eval("zhiwei") %>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="姓名">
                        <ItemTemplate>
                            <%# Eval("mane") %>
                        </ItemTemplate>
                        <HeaderStyle Width="80px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="性别">
                        <ItemTemplate>
                            <%# Eval("sex") %>
                        </ItemTemplate>
                        <HeaderStyle Width="40px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="电话">
                        <ItemTemplate>
                            <%# Eval("telephone") %>
                        </ItemTemplate>
                        <HeaderStyle Width="100px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="应聘时间">
                        <ItemTemplate>
                            <%# Eval("subtime") %>
                        </ItemTemplate>
                        <HeaderStyle Width="140px" />
                    </asp:TemplateField>
                    <asp:TemplateField ShowHeader="False">
                        <ItemTemplate>
                            <a href="?action=detail&idd=<%#Eval("id") %>">查看</a>
                            <asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete"
                                OnClientClick="return confirm('确认删除？')">删除</asp:LinkButton>
                        </ItemTemplate>
                        <HeaderStyle Width="90px" />
                    </asp:TemplateField>
                </Columns>
                <HeaderStyle BackColor="#44545E" Font-Bold="True" ForeColor="White" />
            </asp:GridView>
        </div>
        </asp:View>
        <asp:View ID="View4" runat="server">
			<div class="frame">
			<table width="100%"  border="0" cellpadding="0" cellspacing="0" class="form_style">
                        <tr><td class="std1">应聘职位：</td><th align="left"><asp:Label ID="gangwei" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">姓名：</td><th align="left"><asp:Label ID="xingm" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">性别：</td><th align="left"><asp:Label ID="xingb" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">出生日期：</td><th align="left"><asp:Label ID="chusheng" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">婚姻状况：</td><th align="left"><asp:Label ID="huny" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">毕业院校：</td><th align="left"><asp:Label ID="byyx" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">学历：</td><th align="left"><asp:Label ID="xueli" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">专业：</td><th align="left"><asp:Label ID="zhuanye" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">毕业时间：</td><th align="left"><asp:Label ID="biyeshijian" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">电话：</td><th align="left"><asp:Label ID="dianh" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">电子邮件：</td><th align="left"><asp:Label ID="youjian" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">联系地址：</td><th align="left"><asp:Label ID="lianxidiz" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">能力专长：</td><th align="left"><asp:Label ID="nebgli" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">个人简历：</td><th align="left"><asp:Label ID="jianli" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1">应聘时间：</td><th align="left"><asp:Label ID="Label1" runat="server"></asp:Label></th></tr>
                        <tr><td class="std1"></td><th align="left"><a href="?action=yp">返回应聘列表</a></th></tr>
                    </table>
			</div>
        </asp:View>
        </asp:MultiView>
    </div>
    </div>
</form>
</body>
</html>
