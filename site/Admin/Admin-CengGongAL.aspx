<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin-CengGongAL.aspx.cs" Inherits="Admin_CengGongAL" Title="案例管理" %>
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
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">案例管理</a>
			<a href=?action=list>案例列表</a> |<a href="?action=add">添加案例</a>
		</div>
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" 
            DataKeyNames="id" OnRowDataBound="GridView1_RowDataBound" OnRowDeleting="GridView1_RowDeleting" CellPadding="4" 
                Width="100%" BackColor="White" BorderColor="Gainsboro" BorderStyle="None" BorderWidth="1px">
                <RowStyle BackColor="White" ForeColor="#000066" />
                <Columns>
                    <asp:TemplateField HeaderText="图片">
                        <ItemTemplate>
                            <asp:Image ID="Image1" runat="server" ImageUrl='<%# Eval("pic", "~/UpLoads/anli/small/{0}") %>'
                                Width="50" Height="50" />
                        </ItemTemplate>
                        <HeaderStyle Width="55px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="名称">
                        <ItemTemplate>
                            <%# Eval("name") %>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="类别">
                        <ItemTemplate>
                            <%# Eval("type") %>
                        </ItemTemplate>
                        <HeaderStyle Width="100px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="审核">
                        <ItemTemplate>
                            <asp:CheckBox ID="CheckBox3" runat="server" Checked='<%# Convert.ToBoolean(Eval("sh")) %>' Enabled="False" />
                        </ItemTemplate>
                        <HeaderStyle Width="50px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="发布时间">
                        <ItemTemplate>
                            <%# Eval("subtime") %>
                        </ItemTemplate>
                        <HeaderStyle Width="150px" />
                    </asp:TemplateField>
                    <asp:TemplateField ShowHeader="False">
                        <ItemTemplate>
                            <a href="?action=edit&pid=<%#Eval("id") %>">修改</a>
                            <asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete"
                                OnClientClick="return confirm('确认删除？')" >删除</asp:LinkButton>
                        </ItemTemplate>
                        <HeaderStyle Width="100px" />
                    </asp:TemplateField>
                </Columns>
                <FooterStyle BackColor="#44545E" Font-Bold="True" ForeColor="White" />
                <PagerStyle BackColor="#26465A" ForeColor="White" HorizontalAlign="Right" />
                <SelectedRowStyle BackColor="#669999" Font-Bold="True" ForeColor="White" />
                <HeaderStyle BackColor="#44545E" Font-Bold="True" ForeColor="White" />
            </asp:GridView>
    <div class="frame">
        <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged"
            Width="99%" HorizontalAlign="Right" SubmitButtonText="确定">
        </webdiyer:AspNetPager>
    </div>
    </div>
    </asp:View>
    <asp:View ID="View2" runat="server">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">案例管理</a>
			<a href=?action=list>案例列表</a> |<a href="?action=add">添加案例</a>
		</div>
			<div class="frame">
			<table width="100%"  border="0" cellpadding="0" cellspacing="0" class="form_style">
                        <tr>
                            <td colspan="2" class="style2">
                                <asp:Literal ID="Literal1" runat="server" Text="添加"></asp:Literal><asp:HiddenField ID="HiddenField1" runat="server" />
                            </td>
                        </tr>
                        <tr>
                            <td class="std1">
                                案例类别：</td>
                            <th align="left">
                                <asp:DropDownList ID="ddltype" runat="server" Width="168px">
                                </asp:DropDownList></th></tr>
                        <tr>
                            <td class="std1">
                                名称：</td>
                            <th align="left">
                                <asp:TextBox ID="tblname" runat="server" Width="200px"></asp:TextBox></th></tr>
                        <tr>
                            <td class="std1">
                                网址：</td>
                            <th align="left">
                                <asp:TextBox ID="tblurl" runat="server" Width="315px"></asp:TextBox></th></tr>
                        <tr>
                            <td align="left" class="std1" valign="middle">
                                缩略图：</td>
                            <th align="left">
                                <asp:FileUpload ID="imageUpload" runat="server" />
                                <asp:Label ID="lblImage" runat="server"></asp:Label>
                                <asp:Button ID="Button1" runat="server" onclick="Button1_Click" Text="上传缩略图"
                                    Width="77px" />
                                <asp:Label ID="lblImgurl" runat="server" Visible="False"></asp:Label></th>
                        </tr>
                        <tr>
                            <td class="std1" valign="top">
                                案例介绍：</td>
                            <td>
                                 <FCKeditorV2:fckeditor id="tblintroduce" runat="server">
				               </FCKeditorV2:fckeditor>
                                </td>
                        </tr>
                        <tr>
                            <td class="std1">
                                显示：</td>
                            <td>
                                <asp:CheckBox ID="CheckBox1" runat="server" />审核
                                <asp:CheckBox ID="CheckBox2" runat="server" />首页</td>
                        </tr>
                        <tr>
                            <td class="std1">
                            </td>
                            <th align="left">
                                <asp:Button ID="Button2" runat="server" OnClick="Button2_Click" Text="发布" Width="78px" />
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
