<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin-link.aspx.cs" Inherits="Admin_link" Title="友情链接管理" %>
<%@ Register Src="Menu.ascx" TagName="Menu" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">
    <div id="mainCon">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">友情链接管理</a>
			<a href="?action=list">链接列表</a> |<a href="?action=add">添加链接</a>
		</div>
        <asp:MultiView ID="MultiView1" ActiveViewIndex="0" runat="server">
        <asp:View ID="View1" runat="server">
        <div class="frame">
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="id"
                OnRowDataBound="GridView1_RowDataBound" OnRowDeleting="GridView1_RowDeleting" CellPadding="4"
                Width="100%" BackColor="White" BorderColor="Gainsboro" BorderStyle="None" BorderWidth="1px">
                <RowStyle BackColor="White" ForeColor="#000066" />
                <Columns>
                    <asp:TemplateField HeaderText="网站名称">
                        <ItemTemplate>
                            <%# Eval("linkname") %>
                        </ItemTemplate>
                        <HeaderStyle Width="120px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="网址">
                        <ItemTemplate>
                            <%# Eval("linkurl") %>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="LOGO">
                        <ItemTemplate>
                            <%# getpic(Eval("linktype").ToString(), Eval("linklogo").ToString(), Eval("linkname").ToString()) %>
                        </ItemTemplate>
                        <HeaderStyle Width="160px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="审核">
                        <ItemTemplate>
                            <%# Eval("sh").ToString() == "1" ? "已审核" : "未审核" %>
                        </ItemTemplate>
                        <HeaderStyle Width="60px" />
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
            <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged"
                Width="99%" HorizontalAlign="Right" SubmitButtonText="确定">
            </webdiyer:AspNetPager>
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
                                网站名称：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox1" runat="server" Width="200px"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">
                                网址：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox2" runat="server" Width="300px"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">
                                链接类型：</td>
                            <th align="left">
                                <asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                                    <asp:ListItem Value="0" Selected="True">文字链接</asp:ListItem>
                                    <asp:ListItem Value="1">图片链接</asp:ListItem>
                                </asp:RadioButtonList></th>
                        </tr>
                        <tr>
                            <td class="std1">
                                LOGO：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox3" runat="server" Width="200px"></asp:TextBox>
                                <input id="File1" type="file" runat="server" />
                                <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click1" />
                                (gif、jpg 格式)</th>
                        </tr>
                        <tr>
                            <td class="std1">
                                简介：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox4" runat="server" Width="300px"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">
                                审核：</td>
                            <th align="left">
                                <asp:RadioButtonList ID="rblsh" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                                    <asp:ListItem Value="0" Selected="True">未审核</asp:ListItem>
                                    <asp:ListItem Value="1">已审核</asp:ListItem>
                                </asp:RadioButtonList></th>
                        </tr>
                        <tr>
                            <td class="std1">
                            </td>
                            <th align="left">
                                <asp:Button ID="Save" runat="server" Text="添加链接" OnClick="Save_Click" />
                                <input id="Button2" type="button" value="放弃修改" onclick="javascript:history.go(-1)" />
                            </th>
                        </tr>
                    </table>
			</div>
        </asp:View>
        </asp:MultiView>
    </div>
    </div>
</form>
</body>
</html>
