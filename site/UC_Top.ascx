<%@ Control Language="C#" AutoEventWireup="true" CodeFile="UC_Top.ascx.cs" Inherits="UC_Top" %>
<div id="top">
    <a href="Default.aspx">网站首页</a> |
    <a href="about.aspx">公司简介</a> |
    <a href="News.aspx">企业动态</a> |
    <a href="Product.aspx">产品展示</a> |
    <a href="AnLi.aspx">客户案例</a> |
    <a href="fuwu.aspx">服务项目</a> |
    <a href="ChooseMe.aspx">选择我们</a> |
    <a href="Download.aspx">下载中心</a> |
    <a href="SiPin.aspx">视频频道</a> |
    <a href="Job.aspx">招聘英才</a> |
    <a href="Job_gh.aspx">职业规划</a> |
    <a href="Job_zl.aspx">人才战略</a> |
    <a href="GuestBook.aspx">留言列表</a> |
    <a href="GuestBook_1.aspx">客户留言</a> |
    <a href="Vote_show.aspx">在线调查</a> |
    <a href="Link.aspx">友情链接</a> |
    <a href="contact.aspx">联系我们</a>
</div>
