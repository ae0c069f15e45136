<%@ Page Language="C#" AutoEventWireup="true" CodeFile="picc.aspx.cs" Inherits="Admin_picc" Title="首页幻灯" %>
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
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">首页幻灯</a>
			<a href=?action=list>幻灯列表</a> |<a href="?action=add">添加幻灯</a>
		</div>
        <div class="frame">
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="id"
                OnRowDataBound="GridView1_RowDataBound" OnRowDeleting="GridView1_RowDeleting" CellPadding="4"
                Width="100%" BackColor="White" BorderColor="Gainsboro" BorderStyle="None" BorderWidth="1px">
                <RowStyle BackColor="White" ForeColor="#000066" />
                <Columns>
                    <asp:TemplateField HeaderText="图片">
                        <ItemTemplate>
                            <img src="../<%# Eval("pic") %>" width="80" height="50" alt="" />
                        </ItemTemplate>
                        <HeaderStyle Width="85px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="标题">
                        <ItemTemplate>
                            <%# Eval("title") %>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="推荐">
                        <ItemTemplate>
                            <a href="?action=tj&idd=<%#Eval("id") %>&tjj=<%#Eval("tj") %>"><%# Eval("tj").ToString() == "1" ? "已推荐" : "未推荐" %></a>
                        </ItemTemplate>
                        <HeaderStyle Width="80px" />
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
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">首页幻灯</a>
			<a href=?action=list>幻灯列表</a> |<a href="?action=add">添加幻灯</a>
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
                                标题：</td>
                            <th align="left">
                                <asp:TextBox ID="tbltitle" runat="server" Width="323px"></asp:TextBox></th></tr>
                        <tr>
                            <td class="std1">
                                图片：</td>
                            <th align="left">
                                <asp:FileUpload ID="FileUpload1" runat="server" /></th></tr>
                        <tr>
                            <td class="std1" valign="top">
                                说明：</td>
                            <td>
                                <FCKeditorV2:fckeditor id="tblcontent" runat="server">
				                </FCKeditorV2:fckeditor></td>
                        </tr>
                        <tr>
                            <td class="std1">
                                推荐：</td>
                            <th align="left">
                                <asp:CheckBox ID="CheckBox1" runat="server" />推荐</th></tr>
                        <tr>
                            <td class="std1">
                            </td>
                            <th align="left">
                                <asp:Button ID="BtnUp" runat="server" Text="添加图片新闻" OnClick="BtnUp_Click" />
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
