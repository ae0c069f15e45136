<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin-NewsList.aspx.cs" Inherits="Admin_NewsList" Title="新闻管理" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>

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
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">新闻管理</a>
			<a href=?action=list>新闻列表</a> |<a href="?action=add">添加新闻</a>
		</div>
        <div class="frame">
            标题：<asp:TextBox ID="tblkey" runat="server" Width="150px"></asp:TextBox>
            <asp:DropDownList ID="ddltype_s" runat="server"></asp:DropDownList>
            <asp:Button ID="Button1" runat="server" Text="搜索" OnClick="Button1_Click" />
        </div>
        <div class="frame">
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="id"
                OnRowDataBound="GridView1_RowDataBound" OnRowDeleting="GridView1_RowDeleting" CellPadding="4"
                Width="100%" BackColor="White" BorderColor="Gainsboro" BorderStyle="None" BorderWidth="1px">
                <RowStyle BackColor="White" ForeColor="#000066" />
                <Columns>
                    <asp:TemplateField HeaderText="选择">
                        <ItemTemplate>
                            <asp:CheckBox ID="chkExport" runat="server" />
                        </ItemTemplate>
                        <HeaderStyle Width="40px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="标题">
                        <ItemTemplate>
                            <a href="news_show.aspx?idd=<%#Eval("id") %>" target="_blank"><%# Eval("title") %></a>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="类别">
                        <ItemTemplate>
                            <%# Eval("typename") %>
                        </ItemTemplate>
                        <HeaderStyle Width="100px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="发布时间">
                        <ItemTemplate>
                            <%# Eval("subtime") %>
                        </ItemTemplate>
                        <HeaderStyle Width="150px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="点击">
                        <ItemTemplate>
                            <%# Eval("hits") %>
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
            <asp:Button ID="Button2" runat="server" Text="删除所选" OnClick="Button2_Click" OnClientClick="return confirm('确认删除所选？')" />
            <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged"
                Width="99%" HorizontalAlign="Right" SubmitButtonText="确定">
            </webdiyer:AspNetPager>
        </div>
        </div>
    </asp:View>
    <asp:View ID="View2" runat="server">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">新闻管理</a>
			<a href=?action=list>新闻列表</a> |<a href="?action=add">添加新闻</a>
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
                                类别：</td>
                            <th align="left">
                                <asp:DropDownList ID="ddltype" runat="server" Width="168px">
                                </asp:DropDownList></th></tr>
                        <tr>
                            <td class="std1">
                                标题：</td>
                            <th align="left">
                                <asp:TextBox ID="tbltitle" runat="server" Width="323px"></asp:TextBox></th></tr>
                        <tr>
                            <td class="std1" valign="top">
                                内容：</td>
                            <td>
                                <FCKeditorV2:fckeditor id="tblcontent" runat="server">
				                </FCKeditorV2:fckeditor></td>
                        </tr>
                        <tr>
                            <td class="std1">
                            </td>
                            <th align="left">
                                <input id="Save" type="submit" value="保存" runat="server" onserverclick="Button1_ServerClick" />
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
