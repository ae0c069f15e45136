<%@ Control Language="C#" AutoEventWireup="true" CodeFile="UC_foot.ascx.cs" Inherits="UC_foot" %>
<div id="foot">
    版权所有 &copy; <%= System.Configuration.ConfigurationManager.AppSettings["webtite"] %>
</div>
