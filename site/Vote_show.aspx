<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Vote_show.aspx.cs" Inherits="Vote_show" %>
<%@ Register Src="UC_Top.ascx" TagName="UC_Top" TagPrefix="uc1" %>
<%@ Register Src="UC_foot.ascx" TagName="UC_foot" TagPrefix="uc2" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">
    <uc1:UC_Top ID="UC_Top1" runat="server" />
    <div class="main">
        <h2>在线调查</h2>
        <div>调查主题：<asp:Label ID="lblTitle" runat="server"></asp:Label></div>
        <div>调查单位：<asp:Label ID="lblDanwei" runat="server"></asp:Label> 统计时间：<asp:Label ID="lblDate" runat="server"></asp:Label></div>
        <asp:GridView ID="TongjiGridView" runat="server" AutoGenerateColumns="False" CellPadding="4" Width="100%">
            <Columns>
                <asp:TemplateField HeaderText="选项">
                    <ItemTemplate><%# Eval("Surveyitem") %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="票数">
                    <ItemTemplate><%# Eval("Hit") %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="比例">
                    <ItemTemplate>
                        <div style="background-color:#3366cc;height:10px;width:<%# Imgwidth((int)Eval("Hit")) %>px"></div>
                        <%# Percent((int)Eval("Hit")) %>%
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </div>
    <uc2:UC_foot ID="UC_foot1" runat="server" />
</form>
</body>
</html>
