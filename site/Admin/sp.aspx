<%@ Page Language="C#" AutoEventWireup="true" CodeFile="sp.aspx.cs" Inherits="Admin_sp" Title="视频管理" %>
<%@ Register Src="Menu.ascx" TagName="Menu" TagPrefix="uc1" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">

<script language="JavaScript" type="text/javascript" src="../Admin/Js_Lb/js_calendar.js"></script>
    <div id="mainCon">
        <asp:MultiView ID="MultiView1" ActiveViewIndex="0" runat="server">
        <asp:View ID="View1" runat="server"><div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">案例管理</a>
			<a href=?action=list>案例列表</a> |<a href="?action=add">添加案例</a>
		</div>
        <div class="frame">
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="id"
            OnRowCancelingEdit="GridView1_RowCancelingEdit"
            OnRowDataBound="GridView1_RowDataBound" OnRowDeleting="GridView1_RowDeleting"
            OnRowEditing="GridView1_RowEditing" CellPadding="4" Width="100%"  >
            <RowStyle BackColor="#F7F6F3" ForeColor="#333333" />
            <Columns>
                <asp:TemplateField HeaderText="文件名">
                    <ItemTemplate>
                        <%# Eval("Title") %>
                    </ItemTemplate>
                    <HeaderStyle Width="150px" />
                </asp:TemplateField>
                <asp:TemplateField HeaderText="文件描述">
                    <ItemTemplate>
                        <%# Eval("filename") %>
                    </ItemTemplate>
                    <HeaderStyle Width="150px" />
                </asp:TemplateField>
                <asp:TemplateField HeaderText="简介">
                    <ItemTemplate>
                        <%#Eval("introduce")%>
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="首页显示">
                    <EditItemTemplate>
                        <asp:CheckBox ID="CheckBox1" runat="server" Checked='<%# Eval("indexshow") %>'  />
                    </EditItemTemplate>
                    <ItemTemplate>
                       <asp:CheckBox ID="CheckBox2" runat="server" Checked='<%# Convert.ToBoolean(Eval("indexshow")) %>' Enabled="False"  />
                    </ItemTemplate>
                    <HeaderStyle Width="75px" />
                </asp:TemplateField>
                <asp:TemplateField ShowHeader="False">
                    <ItemTemplate>
                        <a href="?action=edit&idd=<%#Eval("id") %>">修改</a>
                        <asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete"
                            OnClientClick="return confirm('确认删除？')">删除</asp:LinkButton>
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
            <FooterStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
            <PagerStyle BackColor="#284775" ForeColor="White" HorizontalAlign="Center" />
            <SelectedRowStyle BackColor="#E2DED6" Font-Bold="True" ForeColor="#333333" />
            <HeaderStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
            <EditRowStyle BackColor="#999999" />
            <AlternatingRowStyle BackColor="White" ForeColor="#284775" />
        </asp:GridView>
        </div>
        
    </div>
    </asp:View>
    <asp:View ID="View2" runat="server">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <asp:Label ID="MenuName" runat="server" Text="案例管理"></asp:Label>
			<a href=?action=list>案例列表</a> |<a href="?action=add">添加案例</a>
		</div>
			<div class="frame">
			<table id="mainBottTable" runat="server" width="100%"  border="0" cellpadding="0" cellspacing="0" class="form_style">
                        <tr>
                            <td colspan="2" class="style2">
                                <asp:Literal ID="SaveType" runat="server" Mode="Encode" Text="添加"></asp:Literal><asp:HiddenField ID="EditId"
                                    runat="server" />
                            </td>
                        </tr>
                        <tr>
                            <td style="width: 193px">
                                名称：</td>
                           <th align="left">
                                <asp:TextBox ID="tblname" runat="server"></asp:TextBox>
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tblname"
                                    ErrorMessage="名称不允许为空"></asp:RequiredFieldValidator><font color="red">*</font>
                                </th>
                        </tr>
                        <tr id="typeTr" runat="server">
                            <td class="std1">
                                视频地址：</td>
                           <th align="left" id="PicLogoTd" runat="server">
                                <asp:TextBox ID="tblfilename" runat="server" Width="323px"></asp:TextBox>
                                <input id="File1" type="file" runat="server" />&nbsp;
                                <asp:Button ID="Button1" runat="server" Text="模拟上传" OnClick="Button1_Click1" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tblfilename"
                                    ErrorMessage="视频文件名不允许为空" Display="Dynamic"></asp:RequiredFieldValidator>
                                <font color="red">*</font></th>
                        </tr>
                        <tr id="tr2" runat="server">
                            <td class="std1">
                                简介：</td>
                            <th align="left">
                                <asp:TextBox ID="tblcontent" runat="server" Width="338px"></asp:TextBox>
                                 &nbsp;</th>
                        </tr>
                        <tr>
                            <td class="std1">
                                首页幻灯：</td>
                            <th align="left">
                                <asp:RadioButtonList ID="rblisshow" runat="server" RepeatColumns="3" RepeatDirection="Horizontal">
                                    <asp:ListItem Value="0">关闭</asp:ListItem>
                                    <asp:ListItem Value="1">最佳案例</asp:ListItem>
                                </asp:RadioButtonList> 
                              </th>                            
                        </tr>
                        <tr>
                            <td  class="std1">
                                </td>
                            <th align="left">
                                <asp:Button ID="Save" runat="server" Text="保存" OnClick="Button1_Click" />
                                <input id="Button2" type="button" runat="server" value="放弃修改" onclick="javascript:history.go(-1)" />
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
