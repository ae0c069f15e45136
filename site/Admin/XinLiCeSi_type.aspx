<%@ Page Language="C#" AutoEventWireup="true" CodeFile="XinLiCeSi_type.aspx.cs" Inherits="Admin_XinLiCeSi_type" Title="案例分类管理" %>
<%@ Register Src="Menu.ascx" TagName="Menu" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">
<script language="JavaScript" type="text/javascript" src="../Admin/Js_Lb/js_calendar.js"></script>
    <div id="mainCon">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">案例分类管理</a>
			<a href=?action=list>案例类别列表</a> |<a href="?action=add">添加案例类别</a>
		</div>
			<div class="frame">
			<table width="100%"  border="0" cellpadding="0" cellspacing="0" class="form_style">
                        <tr>
                            <td style="width: 65px">
                                名称：</td>
                            <td>
                                <asp:TextBox ID="tbltype" runat="server" Width="138px"></asp:TextBox>
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbltype"
                                    Display="Dynamic" ErrorMessage="类别不允许为空"></asp:RequiredFieldValidator>
                                <asp:HiddenField ID="HiddenField1" runat="server" />
                            </td>
                        </tr>
                        <tr>
                            <td style="height: 21px">
                                </td>
                            <td style="height: 21px">
                                <input id="Submit1" type="submit" value="" runat="server" class="form_button" onserverclick="Submit1_ServerClick" /></td>
                        </tr>
                    </table>
			</div>
        <div class="frame">
            <asp:GridView ID="GridView1" runat="server" AllowPaging="True" AutoGenerateColumns="False" DataKeyNames="ID"
                OnRowDeleting="GridView1_RowDeleting" OnRowDataBound="GridView1_RowDataBound" BackColor="White" BorderColor="#E7E7FF" BorderStyle="None" BorderWidth="1px" CellPadding="3" Width="100%">
                <FooterStyle BackColor="#B5C7DE" ForeColor="#4A3C8C" />
                <PagerStyle BackColor="#E7E7FF" ForeColor="#4A3C8C" HorizontalAlign="Right" />
                <SelectedRowStyle BackColor="#738A9C" Font-Bold="True" ForeColor="#F7F7F7" />
                <HeaderStyle BackColor="#4A3C8C" Font-Bold="True" ForeColor="#F7F7F7" />
                <AlternatingRowStyle BackColor="#F7F7F7" />
                <Columns>
                    <asp:TemplateField HeaderText="类别">
                        <ItemTemplate>
                            <%# Eval("type") %>
                        </ItemTemplate>
                        <HeaderStyle Width="500px" />
                    </asp:TemplateField>
                    <asp:TemplateField ShowHeader="False">
                        <ItemTemplate>
                            <a href="?idd=<%#Eval("id") %>">修改</a>
                            <asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete"
                                OnClientClick="return confirm('确认删除？')">删除</asp:LinkButton>
                        </ItemTemplate>
                        <HeaderStyle Width="150px" />
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged"
                Width="99%" HorizontalAlign="Right" SubmitButtonText="确定">
            </webdiyer:AspNetPager>
        </div>
    </div>
    </div>
</form>
</body>
</html>
