<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin-Product-type.aspx.cs" Inherits="Admin_Product_type" Title="类别管理" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">
    <div id="mainCon">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">类别管理</a></div>
			<div class="frame">
			<table width="100%"  border="0" cellpadding="0" cellspacing="0" class="form_style">
                        <tr>
                            <td style="width: 65px">
                                名称：</td>
                            <td>
                                <asp:TextBox ID="txtAddlei" runat="server" Width="138px"></asp:TextBox>
                                <asp:Button ID="Button1" runat="server" Text="添加类别" OnClick="Button1_Click" />
                            </td>
                        </tr>
                    </table>
			</div>
        <div class="frame">
            <asp:GridView ID="LeiGridView" runat="server" AllowPaging="True" AutoGenerateColumns="False" DataKeyNames="id"
                OnRowUpdating="LeiGridView_RowUpdating" OnRowDeleting="LeiGridView_RowDeleting" OnPageIndexChanging="LeiGridView_PageIndexChanging"
                BackColor="White" BorderColor="#E7E7FF" BorderStyle="None" BorderWidth="1px" CellPadding="3" Width="100%">
                <FooterStyle BackColor="#B5C7DE" ForeColor="#4A3C8C" />
                <PagerStyle BackColor="#E7E7FF" ForeColor="#4A3C8C" HorizontalAlign="Right" />
                <SelectedRowStyle BackColor="#738A9C" Font-Bold="True" ForeColor="#F7F7F7" />
                <HeaderStyle BackColor="#4A3C8C" Font-Bold="True" ForeColor="#F7F7F7" />
                <AlternatingRowStyle BackColor="#F7F7F7" />
                <Columns>
                    <asp:TemplateField HeaderText="类别">
                        <ItemTemplate>
                            <asp:TextBox ID="txtName" runat="server" Text='<%# Eval("type") %>' Width="200px"></asp:TextBox>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField ShowHeader="False">
                        <ItemTemplate>
                            <asp:Button ID="btnUpdate" runat="server" CausesValidation="False" CommandName="Update" Text="修改" />
                            <asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete"
                                OnClientClick="return confirm('确认删除？')">删除</asp:LinkButton>
                            <%-- Mono 的 GridView 把 Delete 按钮的 CommandArgument 当作行号：id 放在不显示的 delBtn 上，供代码读取 --%>
                            <asp:LinkButton ID="delBtn" runat="server" CommandArgument='<%# Eval("id") %>' Visible="False"></asp:LinkButton>
                        </ItemTemplate>
                        <HeaderStyle Width="150px" />
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </div>
    </div>
    </div>
</form>
</body>
</html>
