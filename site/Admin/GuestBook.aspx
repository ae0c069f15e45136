<%@ Page Language="C#" AutoEventWireup="true" CodeFile="GuestBook.aspx.cs" Inherits="Admin_GuestBook" Title="留言管理" %>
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
            <asp:GridView ID="MyGridView" runat="server" AllowPaging="True" AutoGenerateColumns="False" DataKeyNames="id"
                OnRowDataBound="MyGridView_RowDataBound" OnRowCommand="MyGridView_RowCommand" OnRowDeleting="MyGridView_RowDeleting"
                OnPageIndexChanging="MyGridView_PageIndexChanging" CellPadding="4" Width="100%" BackColor="White" BorderColor="Gainsboro" BorderStyle="None" BorderWidth="1px">
                <RowStyle BackColor="White" ForeColor="#000066" />
                <Columns>
                    <asp:TemplateField HeaderText="标题">
                        <ItemTemplate>
                            <%# Eval("title") %>
                        </ItemTemplate>
                        <HeaderStyle Width="150px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="留言人">
                        <ItemTemplate>
                            <%# Eval("name") %>
                        </ItemTemplate>
                        <HeaderStyle Width="80px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="内容">
                        <ItemTemplate>
                            <%# Eval("content") %>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="时间">
                        <ItemTemplate>
                            <%# Eval("subtime") %>
                        </ItemTemplate>
                        <HeaderStyle Width="130px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="回复">
                        <ItemTemplate>
                            <%# Eval("ReplyID").ToString() == "1" ? "已回复" : "未回复" %>
                        </ItemTemplate>
                        <HeaderStyle Width="60px" />
                    </asp:TemplateField>
                    <asp:TemplateField ShowHeader="False">
                        <ItemTemplate>
                            <asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="sh"
                                CommandArgument='<%# Eval("id") %>'><%# Eval("sh").ToString() == "1" ? "取消审核" : "审核" %></asp:LinkButton>
                            <asp:LinkButton ID="LinkButton3" runat="server" CausesValidation="False" CommandName="reply"
                                CommandArgument='<%# Eval("id") %>'>回复</asp:LinkButton>
                            <asp:LinkButton ID="LinkButton2" runat="server" CausesValidation="False" CommandName="Delete">删除</asp:LinkButton>
                        </ItemTemplate>
                        <HeaderStyle Width="150px" />
                    </asp:TemplateField>
                </Columns>
                <FooterStyle BackColor="#44545E" Font-Bold="True" ForeColor="White" />
                <PagerStyle BackColor="#26465A" ForeColor="White" HorizontalAlign="Right" />
                <HeaderStyle BackColor="#44545E" Font-Bold="True" ForeColor="White" />
            </asp:GridView>
        </div>
    </div>
    </div>
</form>
</body>
</html>
