<%@ Control Language="C#" AutoEventWireup="true" CodeFile="UC_sp.ascx.cs" Inherits="UC_sp" %>
<div id="sp">
    <embed src="uploads/sp/<%= vid %>" width="480" height="360" autostart="true" />
</div>
