<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Manager.aspx.cs" Inherits="Admin_Manager" Title="管理员管理" %>

<%@ Register Src="Menu.ascx" TagName="Menu" TagPrefix="uc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">

    <script language="JavaScript" type="text/javascript" src="../Admin/Js_Lb/js_calendar.js"></script>

    <script language="javascript">
var months=31,active=1,stock_max=29,stock_min=-14,delay=20,direction=124,hwb,hwc,tid;
document.write("<div id=hw style='position:absolute;top:0px;width:96px;clip:rect(0 96 60 0)'>"),document.write("<span id=hw2 style='position:relative'>");
for (i=1;i<=months;i++)
document.write("<img id='hwimg' src='Images/c"+i+".gif' width=96 height=60 border=0 style='position:absolute;top:0px;left:0px;visibility:hide'>");
document.write("</span></div>");
document.write("<div id=hwa style='position:absolute;top:0px;width:96px;height:64px;visibility:visible'><img src='Images/c0.gif' width=96 height=64 border=0 alt=''></div>");function stock(){
if(active<1) active=1;t=document.body.scrollTop+(direction==124?stock_max:stock_min);hw.style.top=document.body.scrollTop+hwb*100/96+"px";hwa.style.top=document.body.scrollTop+hwb*10/96+"px";
if(active==1) imgfirst(2); else imgback(active-1);
if(active==months) imgfirst(2); else imgnext(active+1);yb=document.body.scrollLeft + (direction==124?document.body.clientWidth+35:-20);hwa.style.left=window.outerWidth=="undefined"?100+"px":parseInt(yb)+"px";hw.style.left=window.outerWidth=="undefined"?100+"px":yb+hwb+"px"; 
if(active==months+2&&document.images) {hw.style.visibility="hidden"; hwa.style.visibility="hidden";}
if(active==1)
	{document.getElementById("hwimg").style.visibility="visible";}
else
	{document.getElementById("hwimg").style.visibility="hide";}
			hwb=(hwb<=-96||hwc>=document.body.clientWidth)?hwc=0:direction==124?hwb-delay : hwb+delay;hwc=-hwb;
if(document.all&&clock) tid=setTimeout("stock();",100);else if(document.getElementById) tid=setInterval("stock()",100);else setInterval("stock()",100);}
</script>

    <div id="mainCon">
        <asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
            <asp:View ID="View1" runat="server">
                <div class="main" style="margin: 5px 0">
                    <div style="background-color: #F6F6F6; width: 100%;">
                        <iframe id="iframe2" src="weather.aspx" width="100%" height="30" align="left" frameborder="0"
                            scrolling="no"></iframe>
                    </div>
                    <div class="frame">
                        <table width="100%" cellspacing="0" cellpadding="0" class="form_style">
                            <tr>
                                <td class="style3">
                                    当前帐号：<asp:Label ID="loginuser" runat="server" Text="Label"></asp:Label>
                                </td>
                                <td style="width: 50%" align="right">
                                    <a href="/" target="_blank">浏览网站首页</a>
                                </td>
                            </tr>
                            <tr>
                                <td colspan="2" class="style2">
                                    修改密码
                                </td>
                            </tr>
                            <tr>
                                <td colspan="2">
                                    <table cellspacing="1" cellpadding="0" width="100%" class="form_style">
                                        <tr>
                                            <td style="width: 110px" class="biaot">
                                                原始密码：
                                            </td>
                                            <th>
                                                <asp:TextBox ID="OldPassword" runat="server" TextMode="Password" Width="120px"></asp:TextBox>
                                                <asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="OldPassword"
                                                    ErrorMessage="验证码错误" OnServerValidate="CustomValidator1_ServerValidate" SetFocusOnError="True"></asp:CustomValidator>
                                                <font color="red">*</font>
                                            </th>
                                        </tr>
                                        <tr>
                                            <td class="std1">
                                                新密码：
                                            </td>
                                            <th>
                                                <asp:TextBox ID="newpwd" runat="server" Width="120px" MaxLength="20" TextMode="Password"></asp:TextBox>&nbsp;
                                                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="newpwd"
                                                    ErrorMessage="密码必须在4-20位之间." ValidationExpression="\S{4,20}"></asp:RegularExpressionValidator>
                                                <font color="red">*</font>
                                            </th>
                                        </tr>
                                        <tr>
                                            <td class="std1">
                                                重复密码：
                                            </td>
                                            <th>
                                                <asp:TextBox ID="AffirmPassword" runat="server" Width="120px" MaxLength="20" TextMode="Password"></asp:TextBox>
                                                <asp:CompareValidator ID="CompareValidator2" runat="server" ControlToCompare="newpwd" ErrorMessage="两次输入密码不一致."
                                                    ControlToValidate="AffirmPassword"></asp:CompareValidator>
                                                <font color="red">*</font>
                                            </th>
                                        </tr>
                                        <tr>
                                            <td>
                                            </td>
                                            <th align="left">
                                                <asp:Button ID="Chanage" runat="server" OnClick="Chanage_Click" Text="修改" />
                                                <input type="button" id="Button2" runat="server" value="放弃修改" onclick="javascript:history.back()" />
                                            </th>
                                        </tr>
                                    </table>
                                </td>
                            </tr>
                        </table>
                    </div>
                </div>
            </asp:View>
            <asp:View ID="View2" runat="server">
                <div class="main" style="margin: 0">
                    <!--位置-->
                    <div class="re">
                        <a href="default.aspx" target="_top">首页</a> <span>>></span>
                        管理员管理
                        <a href="?action=list">管理员列表</a>|<a href="?action=add">添加管理员</a>
                    </div>
                    <div class="frame">
                        <asp:GridView ID="ManagerList" runat="server" AllowPaging="True" AutoGenerateColumns="False"
                            DataKeyNames="ID" OnPageIndexChanging="ManagerList_PageIndexChanging"
                            OnRowCancelingEdit="ManagerList_RowCancelingEdit" OnRowDataBound="ManagerList_RowDataBound"
                            OnRowDeleting="ManagerList_RowDeleting" OnRowEditing="ManagerList_RowEditing"
                            OnRowUpdating="ManagerList_RowUpdating" PageSize="10" EnableModelValidation="True">
                            <PagerSettings Mode="NumericFirstLast" />
                            <Columns>
                                <asp:TemplateField HeaderText="用户名">
                                    <EditItemTemplate>
                                        <asp:TextBox ID="TextBox3" runat="server" Text='<%# Bind("UID") %>' ReadOnly="True"></asp:TextBox>
                                    </EditItemTemplate>
                                    <ItemTemplate>
                                        <%# Eval("UID") %>
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="密码">
                                    <EditItemTemplate>
                                        <asp:TextBox ID="ChangPassword" runat="server"></asp:TextBox>
                                    </EditItemTemplate>
                                    <ItemTemplate>
                                        ********
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:CommandField ShowDeleteButton="True" ShowEditButton="True" DeleteText="&lt;img width='15' height='15' src='/images/Del.gif' border=0  onclick='return confirm();'&gt;"
                                    EditText="&lt;img src='/images/edit.gif' width='15' height='16' border='0'&gt;">
                                    <ItemStyle HorizontalAlign="Center" />
                                </asp:CommandField>
                            </Columns>
                        </asp:GridView>
                    </div>
                </div>
            </asp:View>
            <asp:View ID="View3" runat="server">
                <div class="main" style="margin: 0">
                    <!--位置-->
                    <div class="re">
                        <a href="default.aspx" target="_top">首页</a> <span>>></span>
                        <asp:Label ID="MenuName" runat="server" Text="管理员管理"></asp:Label>
                        <a href="?action=list">管理员列表</a>|<a href="?action=add">添加管理员</a>
                    </div>
                    <div class="frame">
                        <table width="100%" cellspacing="0" cellpadding="0" class="form_style">
                            <tr>
                                <td colspan="2" class="style2">
                                    <asp:Literal ID="SaveType" runat="server" Mode="Encode" Text="添加"></asp:Literal>
                                    <asp:HiddenField ID="EditId" runat="server" />
                                </td>
                            </tr>
                            <tr>
                                <td style="width: 114px" class="biaot">
                                    管理员：
                                </td>
                                <th>
                                    <asp:TextBox ID="ManagerName" runat="server"></asp:TextBox>
                                    <asp:CustomValidator ID="ManagerNameValidator" runat="server" ControlToValidate="ManagerName"
                                        ErrorMessage="管理员已存在，可换个管理员名" OnServerValidate="ManagerNameValidator_ServerValidate"></asp:CustomValidator>
                                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="ManagerName"
                                        ErrorMessage="管理员名不允许为空！"></asp:RequiredFieldValidator>
                                    <font color="red">*</font>
                                </th>
                            </tr>
                            <tr>
                                <td class="std1">
                                    密码：
                                </td>
                                <th>
                                    <asp:TextBox ID="Password" runat="server" TextMode="Password"></asp:TextBox>
                                    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="Password"
                                        ErrorMessage="密码不能有空格,而且长度必须为6-20位" ValidationExpression="\S{6,20}"></asp:RegularExpressionValidator>
                                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Password"
                                        ErrorMessage="密码不允许为空"></asp:RequiredFieldValidator>
                                    <font color="red">*</font>
                                </th>
                            </tr>
                            <tr>
                                <td class="std1">
                                    重复密码：
                                </td>
                                <th>
                                    <asp:TextBox ID="TextBox1" runat="server" TextMode="Password"></asp:TextBox>
                                    <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToCompare="Password"
                                        ControlToValidate="TextBox1" ErrorMessage="两次输入的密码不一样！"></asp:CompareValidator>
                                    <font color="red">*</font>
                                </th>
                            </tr>
                            <tr>
                                <td>
                                </td>
                                <th>
                                    <asp:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" />
                                    <input type="button" id="Button1" runat="server" value="放弃修改" onclick="javascript:history.back()" />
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
