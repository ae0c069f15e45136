<%@ Page Language="C#" AutoEventWireup="true" CodeFile="produce.aspx.cs" Inherits="Admin_produce" Title="产品管理" %>
<%@ Register Src="Menu.ascx" TagName="Menu" TagPrefix="uc1" %>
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
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">产品管理</a>
			<a href=?action=list>产品类别列表</a> |<a href="?action=add">添加产品</a>
		</div> 	
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" 
            DataKeyNames="ID" OnRowDataBound="GridView1_RowDataBound" OnRowDeleting="GridView1_RowDeleting" CellPadding="4" 
                Width="100%" BackColor="White" BorderColor="Gainsboro" BorderStyle="None" BorderWidth="1px">
                <RowStyle BackColor="White" ForeColor="#000066" />
                <Columns>
                    <asp:TemplateField HeaderText="图片">
                        <ItemTemplate>
                            <asp:Image ID="Image1" runat="server" ImageUrl='<%# Eval("pic", "~/UpLoads/product/small/{0}") %>'
                                Width="50" Height="50" />
                        </ItemTemplate>
                        <HeaderStyle Width="55px" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="系列">
                        <ItemTemplate>
                            <%# Eval("pname") %>
                        </ItemTemplate>
                        <HeaderStyle Width="90px" />
                    </asp:TemplateField>
                   
                    <asp:TemplateField HeaderText="首页显示">
                        <EditItemTemplate>
                            <asp:CheckBox ID="CheckBox1" runat="server" Checked='<%# Eval("index_show") %>' />
                        </EditItemTemplate>
                        <ItemTemplate>
                            <asp:CheckBox ID="CheckBox2" runat="server" Checked='<%# Convert.ToBoolean(Eval("index_show")) %>' Enabled="False" />
                        </ItemTemplate>
                        <HeaderStyle Width="90px" />
                    </asp:TemplateField>
                    <asp:TemplateField ShowHeader="False">
                        <ItemTemplate>
                            <a href="?action=edit&pid=<%#Eval("id") %>">修改</a>
                            <asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete"
                                OnClientClick="return confirm('确认删除？')" >删除</asp:LinkButton>
                        </ItemTemplate>
                        <HeaderStyle Width="130px" />
                    </asp:TemplateField>
                </Columns>
                <FooterStyle BackColor="#44545E" Font-Bold="True" ForeColor="White" />
                <PagerStyle BackColor="#26465A" ForeColor="White" HorizontalAlign="Right" />
                <SelectedRowStyle BackColor="#669999" Font-Bold="True" ForeColor="White" />
                <HeaderStyle BackColor="#44545E" Font-Bold="True" ForeColor="White" />
            </asp:GridView>
    <div class="frame">
        <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged"
            Width="99%" HorizontalAlign="Right" PageSize="15" SubmitButtonText="确定">
        </webdiyer:AspNetPager>
    </div>
    </div>
    </asp:View>
    <asp:View ID="View2" runat="server">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">产品管理</a>
			<a href=?action=list>产品类别列表</a> |<a href="?action=add">添加产品</a>
		</div>
			<div class="frame">
			<table width="100%"  border="0" cellpadding="0" cellspacing="0" class="form_style">
                        <tr>
                            <td class="std1">
                                产品类别：</td>
                            <th align="left">
                                <asp:DropDownList ID="DropDownList1" runat="server" Width="168px">
                                </asp:DropDownList></th></tr>
                        <tr>
                            <td class="std1">
                                系列：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox＿name" runat="server" Width="200px"></asp:TextBox>
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox＿name"
                                    ErrorMessage="名称不允许为空"></asp:RequiredFieldValidator>
                                <font color="red">*</font></th></tr>
                        <tr>
                            <td class="std1">
                                型号：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox_in" runat="server" Width="120px" MaxLength="10" Text="100.00"></asp:TextBox>&nbsp;(产品型号)
                                    </th></tr>
                        <tr>
                            <td class="style1">
                                产地：</td>
                            <th align="left">
                                <asp:TextBox ID="TextBox1" runat="server" Width="120px" MaxLength="10" Text="100.00"></asp:TextBox>&nbsp;(如：上海 江阴 广州)
                            </th>
                        </tr>
                         <tr>
                            <td class="style1">
                                套价格：</td>
                            <th align="left">
                                 <asp:TextBox ID="tblguige" runat="server" Width="315px"></asp:TextBox>&nbsp;(内容以|分隔)
                            </th>
                        </tr>
                         <tr>
                            <td class="style1">
                                单价：</td>
                            <th align="left">
                                 <asp:TextBox ID="tblnum" runat="server" Width="315px"></asp:TextBox>&nbsp;(内容以|分隔)
                            </th>
                        </tr>
                         <tr>
                            <td class="style1">
                                领料费用：</td>
                            <th align="left">
                                <asp:TextBox ID="tbldanwei" runat="server" Width="315px"></asp:TextBox>&nbsp;(内容以|分隔)
                                    </th>
                        </tr>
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
                            <td class="style1" valign="top">
                                详细介绍：</td>
                            <td colspan="3">
                                 <FCKeditorV2:fckeditor id="FCKeditor1" runat="server">
				               </FCKeditorV2:fckeditor>
                                </td>
                        </tr>
                        <tr>
                            <td class="std1">
                                备注：</td>
                            <td colspan="3">
                                <asp:TextBox ID="remark" runat="server"></asp:TextBox></td>
                        </tr>
                        <tr>
                            <td class="std1">
                                首页显示：</td>
                            <td colspan="3">
                                <asp:CheckBox ID="CheckBox1" runat="server" />推荐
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
