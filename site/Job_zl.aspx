<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Job_zl.aspx.cs" Inherits="Job_zl" %>
<%@ Register Src="UC_Top.ascx" TagName="UC_Top" TagPrefix="uc1" %>
<%@ Register Src="UC_foot.ascx" TagName="UC_foot" TagPrefix="uc2" %>

<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>人才战略</title>
</head>
<body>
<form id="form1" runat="server">
    <uc1:UC_Top ID="UC_Top1" runat="server" />
    <div class="main">
        <h2>人才战略</h2>
    </div>
    <uc2:UC_foot ID="UC_foot1" runat="server" />
</form>
</body>
</html>
