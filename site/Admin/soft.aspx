<%@ Page Language="C#" AutoEventWireup="true" CodeFile="soft.aspx.cs" Inherits="Admin_soft" Title="下载管理" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">
    <div id="mainCon">
    <asp:MultiView ID="MultiView1" ActiveViewIndex="0" runat="server">
    <asp:View ID="View1" runat="server">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">下载管理</a>
			<a href=?action=list>下载列表</a> |<a href="?action=add">添加下载</a>
		</div>
        <div class="frame">
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="id"
                OnRowDataBound="GridView1_RowDataBound" OnRowDeleting="GridView1_RowDeleting" CellPadding="4"
                Width="100%" BackColor="White" BorderColor="Gainsboro" BorderStyle="None" BorderWidth="1px">
                <RowStyle BackColor="White" ForeColor="#000066" />
                <Columns>
                    <asp:TemplateField HeaderText="名称">
                        <ItemTemplate>
                            <%# Eval("softname") %>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="类别">
                        <ItemTemplate>
                            <%# Eval("type") %>
                        </ItemTemplate>
                        <HeaderStyle Width="100px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="语言">
                        <ItemTemplate>
                            <%# Eval("language") %>
                        </ItemTemplate>
                        <HeaderStyle Width="80px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="推荐">
                        <ItemTemplate>
                            <asp:CheckBox ID="CheckBox1" runat="server" Checked='<%# Convert.ToBoolean(Eval("tj")) %>' Enabled="False" />
                        </ItemTemplate>
                        <HeaderStyle Width="50px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="审核">
                        <ItemTemplate>
                            <asp:CheckBox ID="CheckBox2" runat="server" Checked='<%# Convert.ToBoolean(Eval("sh")) %>' Enabled="False" />
                        </ItemTemplate>
                        <HeaderStyle Width="50px" />
                    </asp:TemplateField>
                    <asp:TemplateField ShowHeader="False">
                        <ItemTemplate>
                            <a href="?action=edit&idd=<%#Eval("id") %>">修改</a>
                            <asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete"
                                OnClientClick="return confirm('确认删除？')">删除</asp:LinkButton>
                        </ItemTemplate>
                        <HeaderStyle Width="100px" />
                    </asp:TemplateField>
                </Columns>
                <FooterStyle BackColor="#44545E" Font-Bold="True" ForeColor="White" />
                <PagerStyle BackColor="#26465A" ForeColor="White" HorizontalAlign="Right" />
                <SelectedRowStyle BackColor="#669999" Font-Bold="True" ForeColor="White" />
                <HeaderStyle BackColor="#44545E" Font-Bold="True" ForeColor="White" />
            </asp:GridView>
            <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged"
                Width="99%" HorizontalAlign="Right" SubmitButtonText="确定">
            </webdiyer:AspNetPager>
        </div>
        </div>
    </asp:View>
    <asp:View ID="View2" runat="server">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">下载管理</a>
			<a href=?action=list>下载列表</a> |<a href="?action=add">添加下载</a>
		</div>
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
                                名称：</td>
                            <th align="left">
                                <asp:TextBox ID="tblname" runat="server" Width="200px"></asp:TextBox></th></tr>
                        <tr>
                            <td class="std1">
                                语言：</td>
                            <th align="left">
                                <asp:DropDownList ID="ddlyuyan" runat="server">
                                    <asp:ListItem>简体中文</asp:ListItem>
                                    <asp:ListItem>繁体中文</asp:ListItem>
                                    <asp:ListItem>英文</asp:ListItem>
                                </asp:DropDownList></th></tr>
                        <tr>
                            <td class="std1">
                                类别：</td>
                            <th align="left">
                                <asp:DropDownList ID="ddltype" runat="server" Width="168px">
                                </asp:DropDownList></th></tr>
                        <tr>
                            <td class="std1">
                                授权：</td>
                            <th align="left">
                                <asp:DropDownList ID="ddlsouquan" runat="server">
                                    <asp:ListItem>免费</asp:ListItem>
                                    <asp:ListItem>共享</asp:ListItem>
                                    <asp:ListItem>商业</asp:ListItem>
                                </asp:DropDownList></th></tr>
                        <tr>
                            <td class="std1">
                                运行环境：</td>
                            <th align="left">
                                <asp:CheckBoxList ID="cblhuanjing" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                                    <asp:ListItem>Win7</asp:ListItem>
                                    <asp:ListItem>Win10</asp:ListItem>
                                    <asp:ListItem>Linux</asp:ListItem>
                                </asp:CheckBoxList></th></tr>
                        <tr>
                            <td class="std1">
                                图片：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox3" runat="server" Width="200px"></asp:TextBox>
                                <input id="File2" type="file" runat="server" />
                                <asp:Button ID="Button1" runat="server" Text="上传图片" OnClick="Button1_Click" /></th></tr>
                        <tr>
                            <td class="std1">
                                文件：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox4" runat="server" Width="200px"></asp:TextBox>
                                <input id="File1" type="file" runat="server" />
                                <asp:Button ID="Button3" runat="server" Text="上传文件" OnClick="Button3_Click" /></th></tr>
                        <tr>
                            <td class="std1">
                                下载地址一：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox1" runat="server" Width="315px"></asp:TextBox></th></tr>
                        <tr>
                            <td class="std1">
                                下载地址二：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox2" runat="server" Width="315px"></asp:TextBox></th></tr>
                        <tr>
                            <td class="std1" valign="top">
                                简介：</td>
                            <th align="left">
                                <asp:TextBox ID="tblintroduce" runat="server" TextMode="MultiLine" Rows="6" Width="400px"></asp:TextBox></th></tr>
                        <tr>
                            <td class="std1">
                                属性：</td>
                            <th align="left">
                                <asp:CheckBox ID="Elite" runat="server" />推荐
                                <asp:CheckBox ID="Pass" runat="server" />审核</th></tr>
                        <tr>
                            <td class="std1">
                            </td>
                            <th align="left">
                                <asp:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" />
                                <input id="Button4" type="button" value="放弃修改" onclick="javascript:history.go(-1)" />
                            </th>
                        </tr>
                    </table>
			</div>
    </div>
        </asp:View>
        </asp:MultiView>
    </div>
</form>
</body>
</html>
