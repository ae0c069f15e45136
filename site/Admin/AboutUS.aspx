<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AboutUS.aspx.cs" Inherits="Admin_AboutUS" Title="关于我们" %>
<%@ Register Src="Menu.ascx" TagName="Menu" TagPrefix="uc1" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">
<script language="JavaScript" type="text/javascript" src="../Admin/Js_Lb/js_calendar.js"></script>
 <div id="mainCon">
        <div class="main" style="margin: 0"><!--位置-->
        <div class="re"><a href="default.aspx" target="_top">首页</a> <span>>></span> <a href="">更新</a> <A HREF="javascript:history.back()">返回</A> </div>
			<div class="frame">
			<table width="100%"  border="0" cellpadding="0" cellspacing="0" class="form_style">
			<tr><td colspan="2" class="style2"> <asp:HiddenField ID="HiddenField1" runat="server" /></td></tr>

                       
			
			<tr>
			<TD colspan="2">
                    <asp:Label ID="Label1" runat="server" CssClass="labelBg"></asp:Label>
                   &nbsp; 
            <FCKeditorV2:fckeditor id="tblcontent" runat="server">
				</FCKeditorV2:fckeditor></TD></tr>
			<tr>
			<td width="10%" align="right" valign="center"></td>
			<th align="left">
                <asp:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" />
                <input id="Button2" type="button" runat="server" value="放弃修改" onclick="javascript:history.go(-1)" />
            </th></tr>
			</table>
			</div>
    </div>
    </div>
</form>
</body>
</html>
