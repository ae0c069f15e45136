/*
 * Exercises the site's admin pages through the client from site.Admin(), checking each effect both
 * in the returned HTML and directly in the database through site.Sql. Every test seeds rows with
 * Insert or Message, loads a page with Get, and then posts a form with Post or fires a grid
 * command with PostBack. For grid commands, web.Target(rowText, buttonText) finds the control in
 * the row containing rowText. All tests share one database, so each one finds its rows by its own
 * titles or ids and not by table totals. Where more than one column is read, the expected values
 * show Sql joining columns with | and rows with a newline.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Putting the class in the xUnit collection "site" keeps these tests from running in parallel with
/// the rest of that collection and lets them receive its shared Site through the constructor.
/// </summary>
[Collection("site")]
public class VisitorTests
{
    private readonly Site site;
    public VisitorTests(Site site) { this.site = site; }

    /// <summary>
    /// The title is pasted straight into the SQL text, so it must not contain an apostrophe. The
    /// content is the title plus "的内容", which the reply test looks for on the page. The returned
    /// number is used as the new row's id.
    /// </summary>
    private int Message(string title) =>
        site.Insert("insert into GuestBook(name,subtime,title,content) values('访客','2024-01-01','" + title + "','" + title + "的内容')");

    [Fact]
    public void Guestbook_lists_pages_approves_withdraws_deletes_and_links_to_the_reply()
    {
        // Eleven new rows guarantee a row at offset 10 in newest-first order. The grid shows ten
        // rows per page, so that row is expected only on page 2.
        for (int i = 1; i <= 10; i++) Message("留言" + i + "号");
        int id = Message("待审留言");
        string second = site.Sql("select title from GuestBook order by id desc limit 1 offset 10");
        var web = site.Admin();
        web.Get("/Admin/GuestBook.aspx");
        Assert.Contains("待审留言", web.Page);
        Assert.DoesNotContain(second, web.Page);
        // "Page$2" is the GridView paging argument that moves the grid to page 2.
        web.PostBack("MyGridView", "Page$2");
        Assert.Contains(second, web.Page);

        web.Get("/Admin/GuestBook.aspx");
        // 审核 is expected to set sh to 1, and 取消审核 to set it back to 0.
        web.PostBack(web.Target("待审留言", "审核"));
        Assert.Equal("1", site.Sql("select sh from GuestBook where id=" + id));
        web.PostBack(web.Target("待审留言", "取消审核"));
        Assert.Equal("0", site.Sql("select sh from GuestBook where id=" + id));

        web.PostBack(web.Target("待审留言", "回复"));
        Assert.Equal("/Admin/Reply.aspx?ShowID=" + id, web.Url.PathAndQuery);

        web.Get("/Admin/GuestBook.aspx");
        // The apostrophes in the confirm script arrive HTML-encoded as &#39;. PostBack skips that
        // browser dialog, so the delete goes through unasked.
        Assert.Contains("return confirm(&#39;你确定要删除所选择的留言吗？&#39;)", web.Page);
        web.PostBack(web.Target("待审留言", "删除"));
        Assert.Equal("", site.Sql("select id from GuestBook where id=" + id));
    }

    [Fact]
    public void Reply_shows_the_message_and_saves_the_answer_with_its_time()
    {
        int id = Message("要回复的留言");
        var web = site.Admin();
        web.Get("/Admin/Reply.aspx?ShowID=" + id);
        Assert.Contains("要回复的留言的内容", web.Page);
        // The apostrophe in the reply checks that quoted text is stored unchanged. A saved reply
        // should redirect to the list and set ReplyID to 1.
        web.Post(new() { ["txtReply"] = "谢谢'来信", ["Button1"] = "回复" });
        Assert.Equal("/Admin/GuestBook.aspx", web.Url.AbsolutePath);
        Assert.Equal("谢谢'来信|1", site.Sql("select Reply, ReplyID from GuestBook where id=" + id));
        Assert.NotEqual("", site.Sql("select Replytime from GuestBook where id=" + id));
    }

    [Fact]
    public void Jobs_are_added_edited_and_deleted()
    {
        var web = site.Admin();
        web.Get("/Admin/Job.aspx?action=add");
        web.Post(new() { ["TextBox_inviter"] = "会计", ["TextBox_shu"] = "2", ["TextBox_address"] = "上海", ["TextBox_deal"] = "面议",
            ["TextBox_qixian"] = "30天", ["FreeTextBox1"] = "持证上岗", ["Save"] = "x" });
        Assert.Contains("会计", web.Page);
        Assert.Equal("2|上海|面议|30天|持证上岗", site.Sql("select renshu, address, deal, qixian, yaoqiu from job where inviter='会计'"));
        string id = site.Sql("select id from job where inviter='会计'");

        web.Get("/Admin/Job.aspx?action=edit&idd=" + id);
        Assert.Contains("value=\"会计\"", web.Page);
        Assert.Contains("持证上岗</textarea>", web.Page);
        // Only two fields are sent, yet renshu is expected to stay 2, so fields not posted must
        // keep the values loaded for editing. Saving an edit also fills change_date.
        web.Post(new() { ["TextBox_inviter"] = "出纳", ["FreeTextBox1"] = "细心", ["Save"] = "x" });
        Assert.Equal("出纳|2|细心", site.Sql("select inviter, renshu, yaoqiu from job where id=" + id));
        Assert.NotEqual("", site.Sql("select change_date from job where id=" + id));

        web.Get("/Admin/Job.aspx?action=list");
        web.PostBack(web.Target("出纳", "删除"));
        Assert.Equal("", site.Sql("select id from job where id=" + id));
    }

    [Fact]
    public void Applications_are_listed_shown_and_deleted()
    {
        int id = site.Insert("insert into job_ac(zhiwei,mane,sex,telephone,email,resumes,subtime) values('司机','李应聘','男','13900001111','li@x.cn','驾龄十年','2024-02-02')");
        var web = site.Admin();
        web.Get("/Admin/Job.aspx?action=yp");
        Assert.Contains("李应聘", web.Page);
        // The closing quote in the expected text makes sure the link's idd is exactly this id and
        // not a longer number that starts with it.
        Assert.Contains("?action=detail&idd=" + id + "\"", web.Page);
        web.Get("/Admin/Job.aspx?action=detail&idd=" + id);
        Assert.Contains("驾龄十年", web.Page);
        Assert.Contains("13900001111", web.Page);

        web.Get("/Admin/Job.aspx?action=yp");
        web.PostBack(web.Target("李应聘", "删除"));
        Assert.Equal("", site.Sql("select id from job_ac where id=" + id));
    }

    [Fact]
    public void Members_are_added_through_the_form_listed_and_deleted()
    {
        var web = site.Admin();
        web.Get("/Admin/Member.aspx");
        web.Post(new() { ["TextBox_username"] = "会员甲", ["TextBox_password"] = "pw1", ["TextBox_question"] = "问", ["TextBox_solution"] = "答",
            ["RadioButtonList1"] = "女", ["TextBox_email"] = "m@x.cn", ["homepage"] = "http://m.cn", ["CompanyName"] = "甲公司",
            ["TextBox_address"] = "北京", ["Receiver"] = "收件人", ["TextBox8"] = "100000", ["TextBox_ring"] = "010", ["Fax"] = "011", ["Button1"] = "x" });
        Assert.Contains("注册成功", web.Page);
        // The password column should hold the digest that AdminTests.Md5 gives for "pw1". The
        // other form fields map in order to question, solution, sex, email, website, firmname,
        // inaddress, inman, postNO, ring and fax.
        Assert.Equal(AdminTests.Md5("pw1") + "|问|答|女|m@x.cn|http://m.cn|甲公司|北京|收件人|100000|010|011",
            site.Sql("select userpassword,question,solution,sex,email,website,firmname,inaddress,inman,postNO,ring,fax from usercenter where username='会员甲'"));

        web.Get("/Admin/Member.aspx");
        web.PostBack(web.Target("会员甲", "删除"));
        Assert.Equal("", site.Sql("select id from usercenter where username='会员甲'"));
    }

    [Fact]
    public void Surveys_are_added_edited_shown_one_at_a_time_and_deleted()
    {
        // An already shown survey (ShowID 1) is seeded so the test can check that showing another
        // one hides it.
        int other = site.Insert("insert into Survey(Title,type,ShowID) values('旧调查',0,1)");
        var web = site.Admin();
        web.Get("/Admin/Vote.aspx");
        web.Post(new() { ["txtTitle"] = "新调查", ["ddltype"] = "1", ["Save"] = "x" });
        Assert.Contains("新调查", web.Page);
        string id = site.Sql("select SurveyID from Survey where Title='新调查'");
        // A newly added survey keeps its chosen type and starts hidden, with ShowID 0.
        Assert.Equal("1|0", site.Sql("select type, ShowID from Survey where SurveyID=" + id));

        web.Get("/Admin/Vote.aspx?action=edit&idd=" + id);
        Assert.Contains("value=\"新调查\"", web.Page);
        // On the edit page the dropdown should preselect the stored type.
        Assert.Contains("<option selected=\"selected\" value=\"1\">", web.Page);
        web.Post(new() { ["txtTitle"] = "改调查", ["ddltype"] = "0", ["Save"] = "x" });
        Assert.Equal("改调查|0", site.Sql("select Title, type from Survey where SurveyID=" + id));

        web.Get("/Admin/Vote.aspx");
        // After 设为显示, the chosen survey is shown, the seeded one is reset to 0, and only one row
        // in the whole table has ShowID 1.
        web.PostBack(web.Target("改调查", "设为显示"));
        Assert.Equal("1", site.Sql("select ShowID from Survey where SurveyID=" + id));
        Assert.Equal("0", site.Sql("select ShowID from Survey where SurveyID=" + other));
        Assert.Equal("1", site.Sql("select count(*) from Survey where ShowID=1"));

        web.PostBack(web.Target("改调查", "删除"));
        Assert.Equal("", site.Sql("select SurveyID from Survey where SurveyID=" + id));
    }

    [Fact]
    public void Survey_options_are_added_and_deleted()
    {
        int id = site.Insert("insert into Survey(Title,type) values('选项调查',0)");
        var web = site.Admin();
        web.Get("/Admin/Vote.aspx?action=add&ShowID=" + id);
        Assert.Contains("选项调查-----调查子项", web.Page);
        int other = site.Insert("insert into Survey(Title,type) values('别的调查',0)");
        // A second admin session opens a different survey's add page before the first session
        // posts. Both items must still land under id, so the parent survey must be kept per
        // session and not in state another session can overwrite.
        site.Admin().Get("/Admin/Vote.aspx?action=add&ShowID=" + other);  // another admin at another survey
        web.Post(new() { ["txtItem"] = "很好", ["Button1"] = "x" });
        web.Post(new() { ["txtItem"] = "一般", ["Button1"] = "x" });
        Assert.Contains("很好", web.Page);
        // Items come back in SurveyitemID order, joined by a newline.
        Assert.Equal("很好\n一般", site.Sql("select Surveyitem from Surveyitem where ParrentID=" + id + " order by SurveyitemID"));
        web.PostBack(web.Target("很好", "删除"));
        Assert.DoesNotContain("很好", web.Page);
        Assert.Equal("一般", site.Sql("select Surveyitem from Surveyitem where ParrentID=" + id));
    }

    [Fact]
    public void Links_are_paged_with_logos_added_edited_and_deleted()
    {
        // linktype alternates with i % 2, so odd-numbered links get type 1 and even-numbered ones
        // type 0.
        for (int i = 1; i <= 11; i++)
            site.Sql("insert into web_link(linkname,linkurl,linklogo,linktype,sh) values('友链" + i + "号','http://l" + i + ".cn','logo" + i + ".gif'," + (i % 2) + ",1)");
        string second = site.Sql("select linkname from web_link order by id desc limit 1 offset 10");
        var web = site.Admin();
        web.Get("/Admin/Admin-link.aspx");
        // Link 10 is also among the ten newest, so the missing logo10.gif means the page is
        // expected to draw a logo only for type-1 links. Those logos are drawn from
        // ../uploads/links/.
        Assert.Contains("<img src='../uploads/links/logo9.gif' alt='友链9号'", web.Page);
        Assert.DoesNotContain("logo10.gif", web.Page);
        Assert.DoesNotContain(second, web.Page);
        // The pager takes the page number "2" as its postback argument.
        web.PostBack("pager", "2");
        Assert.Contains(second, web.Page);

        web.Get("/Admin/Admin-link.aspx?action=add");
        web.Post(new() { ["TextBox1"] = "新友链", ["TextBox2"] = "http://new.cn", ["TextBox3"] = "a.gif", ["TextBox4"] = "简介",
            ["RadioButtonList1"] = "1", ["rblsh"] = "1", ["Save"] = "x" });
        Assert.Contains("添加友情链接成功", web.Page);
        string id = site.Sql("select id from web_link where linkname='新友链'");
        Assert.Equal("http://new.cn|a.gif|简介|1|1", site.Sql("select linkurl, linklogo, linkintro, linktype, sh from web_link where id=" + id));

        web.Get("/Admin/Admin-link.aspx?action=edit&idd=" + id);
        Assert.Contains("value=\"新友链\"", web.Page);
        Assert.Contains("name=\"RadioButtonList1\" value=\"1\" checked=\"checked\"", web.Page);
        // TextBox3 is not posted, and the logo is expected to stay a.gif.
        web.Post(new() { ["TextBox1"] = "改友链", ["RadioButtonList1"] = "0", ["rblsh"] = "0", ["Save"] = "x" });
        Assert.Contains("编辑友情链接成功", web.Page);
        Assert.Equal("改友链|a.gif|0|0", site.Sql("select linkname, linklogo, linktype, sh from web_link where id=" + id));

        web.Get("/Admin/Admin-link.aspx");
        web.PostBack(web.Target("改友链", "删除"));
        Assert.Equal("", site.Sql("select id from web_link where id=" + id));
    }

    [Fact]
    public void Link_logo_upload_takes_a_gif_or_jpg_image_only()
    {
        var web = site.Admin();
        // Each upload starts from a fresh add page. Afterwards TextBox3 holds either the saved
        // file name or an error message, and the regex reads that value back.
        string Upload(string name, byte[] bytes)
        {
            web.Get("/Admin/Admin-link.aspx?action=add");
            web.Post(new() { ["Button1"] = "上传" }, new() { ["File1"] = (name, bytes) });
            return Regex.Match(web.Page, "value=\"([^\"]*)\" name=\"TextBox3\"").Groups[1].Value;
        }
        string jpg = Upload("a.jpg", AdminTests.Jpeg);
        // A saved file is named with 14 digits followed by the original extension, and its bytes
        // are stored unchanged under uploads/links.
        Assert.Matches("^\\d{14}\\.jpg$", jpg);
        Assert.Equal(AdminTests.Jpeg, File.ReadAllBytes(Path.Combine(site.Dir, "uploads/links", jpg)));
        Assert.Matches("^\\d{14}\\.gif$", Upload("a.gif", new byte[] { 71, 73, 70 }));
        // An empty file fails even though its extension is allowed, and a .txt extension is
        // refused outright.
        Assert.Equal("上传失败或指定的文件不存在", Upload("b.gif", new byte[0]));
        Assert.Equal("限制上传！", Upload("a.txt", new byte[] { 1, 2 }));
    }

    [Fact]
    public void An_empty_reply_and_a_blank_option_save_nothing()
    {
        int id = Message("空回复留言");
        var web = site.Admin();
        web.Get("/Admin/Reply.aspx?ShowID=" + id);
        web.Post(new() { ["txtReply"] = "", ["Button1"] = "回复" });
        // An empty reply keeps the admin on Reply.aspx and leaves Reply empty and ReplyID at 0.
        Assert.Equal("/Admin/Reply.aspx", web.Url.AbsolutePath);
        Assert.Equal("|0", site.Sql("select Reply, ReplyID from GuestBook where id=" + id));

        int survey = site.Insert("insert into Survey(Title,type) values('空选项调查',0)");
        web.Get("/Admin/Vote.aspx?action=add&ShowID=" + survey);
        // An option made only of spaces must not add a row.
        web.Post(new() { ["txtItem"] = "  ", ["Button1"] = "x" });
        Assert.Equal("0", site.Sql("select count(*) from Surveyitem where ParrentID=" + survey));
    }
}
