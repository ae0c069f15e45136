<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Vote.aspx.cs" Inherits="Admin_Vote" Title="调查管理" %>
<%@ Register Src="Menu.ascx" TagName="Menu" TagPrefix="uc1" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">
    <div id="mainCon">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">调查管理</a>
			<a href="Vote.aspx">调查列表</a>
		</div>
        <asp:MultiView ID="MultiView1" ActiveViewIndex="0" runat="server">
        <asp:View ID="View1" runat="server">
        <div class="frame">
            <asp:GridView ID="DiaochaGridView" runat="server" AutoGenerateColumns="False" DataKeyNames="SurveyID"
                OnRowUpdating="DiaochaGridView_RowUpdating" OnRowDeleting="DiaochaGridView_RowDeleting" CellPadding="4"
                Width="100%" BackColor="White" BorderColor="Gainsboro" BorderStyle="None" BorderWidth="1px">
                <RowStyle BackColor="White" ForeColor="#000066" />
                <Columns>
                    <asp:TemplateField HeaderText="调查标题">
                        <ItemTemplate>
                            <%# Eval("Title") %>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="类型">
                        <ItemTemplate>
                            <%# Eval("type").ToString() == "1" ? "多选" : "单选" %>
                        </ItemTemplate>
                        <HeaderStyle Width="50px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="前台显示">
                        <ItemTemplate>
                            <%# Eval("ShowID").ToString() == "1" ? "显示中" : "" %>
                        </ItemTemplate>
                        <HeaderStyle Width="70px" />
                    </asp:TemplateField>
                    <asp:TemplateField ShowHeader="False">
                        <ItemTemplate>
                            <a href="?action=add&ShowID=<%#Eval("SurveyID") %>">选项</a>
                            <a href="?action=edit&idd=<%#Eval("SurveyID") %>">修改</a>
                            <asp:LinkButton ID="LinkButton2" runat="server" CausesValidation="False" CommandName="Update">设为显示</asp:LinkButton>
                            <asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete"
                                OnClientClick="return confirm('确认删除？')">删除</asp:LinkButton>
                        </ItemTemplate>
                        <HeaderStyle Width="200px" />
                    </asp:TemplateField>
                </Columns>
                <HeaderStyle BackColor="#44545E" Font-Bold="True" ForeColor="White" />
            </asp:GridView>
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
                                调查标题：</td>
                            <th align="left">
                                <asp:TextBox ID="txtTitle" runat="server" Width="300px"></asp:TextBox></th>
                        </tr>
                        <tr>
                            <td class="std1">
                                类型：</td>
                            <th align="left">
                                <asp:DropDownList ID="ddltype" runat="server">
                                    <asp:ListItem Value="0">单选</asp:ListItem>
                                    <asp:ListItem Value="1">多选</asp:ListItem>
                                </asp:DropDownList></th>
                        </tr>
                        <tr>
                            <td class="std1">
                            </td>
                            <th align="left">
                                <asp:Button ID="Save" runat="server" Text="添加投票标题" OnClick="Save_Click" />
                            </th>
                        </tr>
                    </table>
			</div>
        </asp:View>
        <asp:View ID="View2" runat="server">
        <div class="frame">
            <asp:Label ID="Label1" runat="server" CssClass="labelBg"></asp:Label>
            <asp:GridView ID="SurveyGridView" runat="server" AutoGenerateColumns="False" DataKeyNames="SurveyitemID"
                OnRowDeleting="SurveyGridView_RowDeleting" CellPadding="4" Width="100%" BackColor="White"
                BorderColor="Gainsboro" BorderStyle="None" BorderWidth="1px">
                <RowStyle BackColor="White" ForeColor="#000066" />
                <Columns>
                    <asp:TemplateField HeaderText="选项">
                        <ItemTemplate>
                            <%# Eval("Surveyitem") %>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="票数">
                        <ItemTemplate>
                            <%# Eval("Hit") %>
                        </ItemTemplate>
                        <HeaderStyle Width="60px" />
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
			<table width="100%"  border="0" cellpadding="0" cellspacing="0" class="form_style">
                        <tr>
                            <td class="std1">
                                新选项：</td>
                            <th align="left">
                                <asp:TextBox ID="txtItem" runat="server" Width="300px"></asp:TextBox>
                                <asp:Button ID="Button1" runat="server" Text="添加选项" OnClick="Button1_Click" /></th>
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
