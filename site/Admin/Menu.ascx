<%@ Control Language="C#" %>
<div class="menu">
    <dl><dt>公司信息</dt>
        <dd><a runat="server" href="~/Admin/AboutUS.aspx?id=1">公司简介</a></dd>
        <dd><a runat="server" href="~/Admin/AboutUS.aspx?id=2">荣誉宗旨</a></dd>
        <dd><a runat="server" href="~/Admin/AboutUS.aspx?id=3">联系我们</a></dd></dl>
    <dl><dt>新闻管理</dt>
        <dd><a runat="server" href="~/Admin/Admin-NewsList.aspx?action=list">新闻列表</a></dd>
        <dd><a runat="server" href="~/Admin/Admin-NewsList.aspx?action=add">添加新闻</a></dd>
        <dd><a runat="server" href="~/Admin/XinLiCeSi_type.aspx">新闻类别</a></dd></dl>
    <dl><dt>产品管理</dt>
        <dd><a runat="server" href="~/Admin/produce.aspx?action=list">产品列表</a></dd>
        <dd><a runat="server" href="~/Admin/produce.aspx?action=add">添加产品</a></dd>
        <dd><a runat="server" href="~/Admin/Admin-Product-type.aspx?action=product">产品类别</a></dd></dl>
    <dl><dt>案例管理</dt>
        <dd><a runat="server" href="~/Admin/Admin-CengGongAL.aspx?action=list">案例列表</a></dd>
        <dd><a runat="server" href="~/Admin/Admin-CengGongAL.aspx?action=add">添加案例</a></dd>
        <dd><a runat="server" href="~/Admin/Admin-Product-type.aspx?action=anli">案例类别</a></dd></dl>
    <dl><dt>下载管理</dt>
        <dd><a runat="server" href="~/Admin/soft.aspx?action=list">下载列表</a></dd>
        <dd><a runat="server" href="~/Admin/soft.aspx?action=add">添加下载</a></dd>
        <dd><a runat="server" href="~/Admin/Admin-Product-type.aspx?action=soft">下载类别</a></dd></dl>
    <dl><dt>友情链接</dt>
        <dd><a runat="server" href="~/Admin/Admin-link.aspx?action=list">链接列表</a></dd>
        <dd><a runat="server" href="~/Admin/Admin-link.aspx?action=add">添加链接</a></dd>
        <dd><a runat="server" href="~/Admin/Admin-Product-type.aspx?action=link">链接类别</a></dd></dl>
    <dl><dt>首页幻灯</dt>
        <dd><a runat="server" href="~/Admin/picc.aspx?action=list">幻灯列表</a></dd>
        <dd><a runat="server" href="~/Admin/picc.aspx?action=add">添加幻灯</a></dd></dl>
    <dl><dt>视频管理</dt>
        <dd><a runat="server" href="~/Admin/sp.aspx?action=list">视频列表</a></dd>
        <dd><a runat="server" href="~/Admin/sp.aspx?action=add">添加视频</a></dd></dl>
    <dl><dt>留言管理</dt>
        <dd><a runat="server" href="~/Admin/GuestBook.aspx">留言列表</a></dd></dl>
    <dl><dt>招聘管理</dt>
        <dd><a runat="server" href="~/Admin/Job.aspx?action=list">职位列表</a></dd>
        <dd><a runat="server" href="~/Admin/Job.aspx?action=add">添加职位</a></dd>
        <dd><a runat="server" href="~/Admin/Job.aspx?action=yp">应聘列表</a></dd></dl>
    <dl><dt>会员管理</dt>
        <dd><a runat="server" href="~/Admin/Member.aspx">会员列表</a></dd></dl>
    <dl><dt>在线调查</dt>
        <dd><a runat="server" href="~/Admin/Vote.aspx">调查列表</a></dd></dl>
    <dl><dt>系统管理</dt>
        <dd><a runat="server" href="~/Admin/Manager.aspx?action=pwd">修改密码</a></dd>
        <dd><a runat="server" href="~/Admin/Manager.aspx?action=list">管理员列表</a></dd>
        <dd><a runat="server" href="~/Admin/Manager.aspx?action=add">添加管理员</a></dd>
        <dd><a runat="server" href="~/Admin/index.aspx">数据库备份</a></dd>
        <dd><a runat="server" href="~/Admin/Admin-logout.aspx">退出</a></dd></dl>
</div>
