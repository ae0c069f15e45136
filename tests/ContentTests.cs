/*
 * End-to-end checks of the admin content pages for news, cases, categories, downloads and slides,
 * plus the refusals for empty input and for disallowed uploads. Each test adds its own rows
 * through site.Sql or site.Insert, so list contents and page positions depend on data the test
 * controls. It then drives the pages with a logged-in Web client and reads results back from the
 * database. Inputs inside grid rows have generated names, which Name and Value find in the
 * rendered HTML. Uploads reuse AdminTests.Jpeg and vary only the file name.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class ContentTests
{
    private readonly Site site;
    public ContentTests(Site site) { this.site = site; }

    /// <summary>
    /// Returns the full generated name of the first input whose name ends with id, for example a
    /// row's txtName box. In these tests html is a single row's markup, so the name found belongs
    /// to that row.
    /// </summary>
    private static string Name(string html, string id) => Regex.Match(html, "name=\"([^\"]*" + id + ")\"").Groups[1].Value;

    /// <summary>
    /// Finds the input tag with exactly this name, then reads its value attribute. Either step
    /// yields an empty string when nothing matches.
    /// </summary>
    private static string Value(string page, string name) =>
        Regex.Match(Regex.Match(page, "<input[^>]*name=\"" + name + "\"[^>]*>").Value, "value=\"([^\"]*)\"").Groups[1].Value;

    /// <summary>
    /// Adds a category of the given kind to lm and returns its new id.
    /// </summary>
    private int Lm(string type, string kind) => site.Insert("insert into lm(type,lm) values('" + type + "','" + kind + "')");

    [Fact]
    public void News_are_listed_searched_edited_and_deleted()
    {
        int t = Lm("新闻栏目甲", "news");
        // Eleven news items in one new category: ten fill page 1 and the eleventh goes to page 2.
        for (int i = 1; i <= 11; i++)
            site.Sql("insert into news(typeid,title,author,subtime,content) values(" + t + ",'栏目新闻" + i + "','王','2024-1-1','<p>正文" + i + "</p>')");
        int id = int.Parse(site.Sql("select id from news where title='栏目新闻1'"));
        var web = site.Admin();
        web.Get("/Admin/Admin-NewsList.aspx?action=list");
        web.Post(new() { ["ddltype_s"] = t.ToString(), ["Button1"] = "搜索" });
        // The trailing '<' pins the end of the title, so news 1 cannot be matched by news 10 or
        // 11.
        Assert.Contains("栏目新闻1<", web.Page);
        Assert.Contains("新闻栏目甲", web.Page);
        Assert.DoesNotContain("栏目新闻11<", web.Page);
        // Page 2 holds news 11 but not news 1, so this list runs oldest first, ten per page.
        web.PostBack("pager", "2");
        Assert.Contains("栏目新闻11<", web.Page);
        Assert.DoesNotContain("栏目新闻1<", web.Page);
        web.Get("/Admin/Admin-NewsList.aspx?action=list");
        // With category 0, the keyword alone narrows the list to news 10.
        web.Post(new() { ["ddltype_s"] = "0", ["tblkey"] = "栏目新闻10", ["Button1"] = "搜索" });
        Assert.Contains("栏目新闻10<", web.Page);
        Assert.DoesNotContain("栏目新闻2<", web.Page);

        web.Get("/Admin/Admin-NewsList.aspx?action=edit&idd=" + id);
        Assert.Contains("value=\"栏目新闻1\"", web.Page);
        Assert.Contains("<option selected=\"selected\" value=\"" + t + "\">", web.Page);
        // The stored content appears HTML-encoded inside the textarea.
        Assert.Contains(">&lt;p&gt;正文1&lt;/p&gt;</textarea>", web.Page);
        web.Post(new() { ["tbltitle"] = "改了", ["Save"] = "编辑信息" });
        // Saving an edit redirects to shiyong.aspx.
        Assert.Equal("/Admin/shiyong.aspx", web.Url.AbsolutePath);

        web.Get("/Admin/Admin-NewsList.aspx?action=list");
        web.Post(new() { ["ddltype_s"] = t.ToString(), ["Button1"] = "搜索" });
        web.PostBack(web.Target("栏目新闻1<", "删除"));
        Assert.Equal("", site.Sql("select id from news where id=" + id));
        // Ticks the chkExport boxes of news 2 and 3 and deletes both with Button2, while news 4
        // must stay.
        web.Post(new() { [Name(web.Row("栏目新闻2<"), "chkExport")] = "on", [Name(web.Row("栏目新闻3<"), "chkExport")] = "on", ["Button2"] = "删除所选" });
        Assert.Contains("删除成功", web.Page);
        Assert.Equal("栏目新闻4", site.Sql("select title from news where typeid=" + t + " and title in ('栏目新闻2','栏目新闻3','栏目新闻4')"));
    }

    [Fact]
    public void News_preview_shows_the_row_and_counts_a_hit()
    {
        // A row with hits 4. The admin preview must show 4 and leave 5 stored, because the count
        // is raised after the labels are filled.
        int id = site.Insert("insert into news(typeid,title,author,subtime,hits,content) values(3,'预览新闻','李四','2024-5-6',4,'<b>预览正文</b>')");
        var web = site.Admin();
        web.Get("/Admin/news_show.aspx?idd=" + id);
        Assert.Contains("lbltitle\">预览新闻<", web.Page);
        Assert.Contains("lblauthor\">李四<", web.Page);
        Assert.Contains("lblsubtime\">2024-5-6<", web.Page);
        Assert.Contains("lblhit\">4<", web.Page);
        // The content is written into the label as markup, not encoded.
        Assert.Contains("lblcontent\"><b>预览正文</b><", web.Page);
        Assert.Equal("5", site.Sql("select hits from news where id=" + id));
    }

    [Fact]
    public void Cases_are_listed_edited_given_an_image_and_go_to_the_trial_page()
    {
        int t = Lm("案例类甲", "anli");
        // Eleven cases with sh 1 in a new category.
        for (int i = 1; i <= 11; i++)
            site.Sql("insert into anli(name,title,url,content,pic,typeid,sh) values('案例名" + i + "','案例标题" + i + "','http://a" + i + "','介绍" + i + "','nopic.gif'," + t + ",1)");
        int id = int.Parse(site.Sql("select id from anli where name='案例名11'"));
        // The eleventh-newest case is the first one expected on page 2, which means ten per page
        // with the newest first.
        string second = site.Sql("select name from anli order by id desc limit 1 offset 10");
        var web = site.Admin();
        web.Get("/Admin/Admin-CengGongAL.aspx?action=list");
        Assert.Contains("案例名11", web.Page);
        Assert.Contains("案例类甲", web.Page);
        // Requiring whitespace after the name keeps a short name, such as case 1, from matching
        // inside case 10 or 11.
        Assert.DoesNotMatch(second + "\\s", web.Page);
        web.PostBack("pager", "2");
        Assert.Matches(second + "\\s", web.Page);

        web.Get("/Admin/Admin-CengGongAL.aspx?action=edit&pid=" + id);
        Assert.Contains("value=\"案例标题11\"", web.Page);
        Assert.Contains("value=\"http://a11\"", web.Page);
        Assert.Contains(">介绍11</textarea>", web.Page);
        Assert.Contains("<option selected=\"selected\" value=\"" + t + "\">", web.Page);
        // sh 1 shows as a ticked CheckBox1.
        Assert.Contains("name=\"CheckBox1\" checked", web.Page);
        web.Post(new() { ["Button1"] = "上传缩略图" }, new() { ["imageUpload"] = ("a.jpg", AdminTests.Jpeg) });
        // The small image shown is named X followed by digits and .jpg, under UpLoads/anli/small.
        string small = Regex.Match(web.Page, "<img src='../UpLoads/anli/small/(X\\d+\\.jpg)'").Groups[1].Value;
        Assert.NotEqual("", small);
        // A large copy, named with D in place of X, is saved in uploads/anli.
        Assert.True(File.Exists(Path.Combine(site.Dir, "uploads/anli", small.Replace("X", "D"))));
        Assert.NotEmpty(web.Bytes("/UpLoads/anli/small/" + small));
        web.Click("Button2");
        Assert.Equal("/Admin/shiyong.aspx", web.Url.AbsolutePath);

        web.Get("/Admin/Admin-CengGongAL.aspx?action=list");
        web.PostBack(web.Target("案例名11", "删除"));
        // Deleting a case also ends on shiyong.aspx.
        Assert.Equal("/Admin/shiyong.aspx", web.Url.AbsolutePath);
    }

    [Theory]
    [InlineData("product")]
    [InlineData("soft")]
    [InlineData("anli")]
    [InlineData("link")]
    public void Categories_of_a_kind_are_listed_added_renamed_and_deleted(string kind)
    {
        // A category of another kind that must not appear on this kind's page, which shows the
        // list is filtered by kind.
        Lm("0别的类" + kind, "news");
        var web = site.Admin();
        web.Get("/Admin/Admin-Product-type.aspx?action=" + kind);
        // Button1 adds a category of this kind, and the page then lists it in an editable box.
        web.Post(new() { ["txtAddlei"] = "0新类" + kind, ["Button1"] = "添加类别" });
        int id = int.Parse(site.Sql("select id from lm where lm='" + kind + "' and type='0新类" + kind + "'"));
        Assert.Contains("value=\"0新类" + kind + "\"", web.Page);
        Assert.DoesNotContain("0别的类", web.Page);

        // The row holding the new box supplies the generated names of its txtName box and
        // btnUpdate button.
        string row = web.Row("value=\"0新类" + kind + "\"");
        web.Post(new() { [Name(row, "txtName")] = "0改名" + kind, [Name(row, "btnUpdate")] = "修改" });
        Assert.Equal("0改名" + kind, site.Sql("select type from lm where id=" + id));
        Assert.Contains("value=\"0改名" + kind + "\"", web.Page);

        // The row's delete link removes the category, and the list stops showing it.
        web.PostBack(web.Target("0改名" + kind, "删除"));
        Assert.Equal("", site.Sql("select id from lm where id=" + id));
        Assert.DoesNotContain("0改名", web.Page);
    }

    [Fact]
    public void Downloads_are_uploaded_added_edited_listed_and_deleted()
    {
        int t = Lm("下载类甲", "soft");
        // Ten filler rows and a final row, with typeids no category uses, make the list long
        // enough that the final row falls beyond page 1.
        for (int i = 0; i < 10; i++) site.Sql("insert into soft(softname,typeid) values('下载填充',999998)");
        site.Sql("insert into soft(softname,typeid) values('下载末行',999999)");
        var web = site.Admin();
        web.Get("/Admin/soft.aspx?action=add");
        // Button1 uploads the picture from File2 and puts its saved name (digits plus .jpg) into
        // TextBox3.
        web.Post(new() { ["Button1"] = "上传图片" }, new() { ["File2"] = ("p.jpg", AdminTests.Jpeg) });
        string pic = Value(web.Page, "TextBox3");
        Assert.Matches("^\\d+\\.jpg$", pic);
        // Button3 uploads File1 and puts its saved name into TextBox4. The bytes are kept exactly
        // as sent in uploads/down, next to the picture.
        web.Post(new() { ["Button3"] = "上传文件" }, new() { ["File1"] = ("setup.zip", new byte[] { 80, 75, 1 }) });
        string file = Value(web.Page, "TextBox4");
        Assert.Equal(new byte[] { 80, 75, 1 }, File.ReadAllBytes(Path.Combine(site.Dir, "uploads/down", file)));
        Assert.True(File.Exists(Path.Combine(site.Dir, "uploads/down", pic)));
        // Items 0 and 2 of cblhuanjing tick two environments, and Elite sets tj.
        web.Post(new() { ["tblname"] = "下载甲", ["ddlyuyan"] = "英文", ["ddltype"] = t.ToString(), ["ddlsouquan"] = "共享",
            ["cblhuanjing$0"] = "Win7", ["cblhuanjing$2"] = "Linux", ["Elite"] = "on", ["tblintroduce"] = "简介", ["Save"] = "保存" });
        Assert.Contains("添加成功", web.Page);
        string id = site.Sql("select id from soft where softname='下载甲'");
        // The ticked environments are saved joined by commas, Elite is saved as tj 1, and sh stays
        // 0 because Pass was not sent. Both uploaded names are kept.
        Assert.Equal("英文|" + t + "|共享|Win7,Linux|1|0|" + pic + "|" + file, site.Sql("select language,typeid,souquan,huanjing,tj,sh,pic,filename from soft where id=" + id));

        web.Get("/Admin/soft.aspx?action=edit&idd=" + id);
        Assert.Contains("value=\"下载甲\"", web.Page);
        foreach (var v in new[] { "英文", t.ToString(), "共享" }) Assert.Contains("<option selected=\"selected\" value=\"" + v + "\">", web.Page);
        Assert.Contains("checked=\"checked\" value=\"Win7\"", web.Page);
        Assert.Contains("checked=\"checked\" value=\"Linux\"", web.Page);
        Assert.DoesNotContain("checked=\"checked\" value=\"Win10\"", web.Page);
        Assert.Contains("name=\"Elite\" checked", web.Page);
        Assert.DoesNotContain("name=\"Pass\" checked", web.Page);
        // The stored result after this post has Win7 unticked so only Linux remains, and Pass sets
        // sh to 1.
        web.Post(new() { ["tblname"] = "下载乙", ["Pass"] = "on", ["cblhuanjing$0"] = null, ["Save"] = "编辑" });
        Assert.Contains("编辑成功", web.Page);
        Assert.Equal("下载乙|Linux|1|1", site.Sql("select softname,huanjing,tj,sh from soft where id=" + id));

        // Number of the last list page at ten rows per page, rounded up: 23 rows give (23 + 9) /
        // 10 = 3.
        int last = (int.Parse(site.Sql("select count(*) from soft")) + 9) / 10;
        web.Get("/Admin/soft.aspx?action=list");
        // The row named as last is not on page 1. It is found and deleted on the last page.
        Assert.DoesNotContain("下载末行", web.Page);
        web.PostBack("pager", last.ToString());
        web.PostBack(web.Target("下载末行", "删除"));
        Assert.Equal("0", site.Sql("select count(*) from soft where softname='下载末行'"));
    }

    [Fact]
    public void Slides_are_added_listed_edited_switched_and_deleted()
    {
        // Ten filler slides, so the list needs a second page.
        for (int i = 0; i < 10; i++) site.Sql("insert into index_pic(lm,pic,title,tj) values('39','Uploads/magic/x.jpg','幻灯填充',0)");
        var web = site.Admin();
        web.Get("/Admin/picc.aspx?action=add");
        // One post both uploads the picture and adds the slide, and CheckBox1 sets tj to 1.
        web.Post(new() { ["tbltitle"] = "幻灯甲", ["tblcontent"] = "说明", ["CheckBox1"] = "on", ["BtnUp"] = "添加图片新闻" }, new() { ["FileUpload1"] = ("s.jpg", AdminTests.Jpeg) });
        Assert.Contains("图片上传成功", web.Page);
        string[] row = site.Sql("select id,pic,tj from index_pic where title='幻灯甲'").Split('|');
        Assert.Matches("^Uploads/magic/\\d+\\.jpg$", row[1]);
        // Substring(8) drops the leading "Uploads/", so the file is checked under uploads/magic.
        Assert.True(File.Exists(Path.Combine(site.Dir, "uploads", row[1].Substring(8))));
        Assert.Equal("1", row[2]);
        // The eleventh-newest slide is the first one expected on page 2, which means ten per page
        // with the newest first.
        string second = site.Sql("select id from index_pic order by id desc limit 1 offset 10");
        web.Get("/Admin/picc.aspx?action=list");
        Assert.Contains("<img src=\"../" + row[1] + "\"", web.Page);
        Assert.DoesNotContain("idd=" + second + "\"", web.Page);
        web.PostBack("pager", "2");
        Assert.Contains("idd=" + second + "\"", web.Page);

        web.Get("/Admin/picc.aspx?action=edit&idd=" + row[0]);
        Assert.Contains("value=\"幻灯甲\"", web.Page);
        Assert.Contains(">说明</textarea>", web.Page);
        // Editing without a file keeps the stored picture path.
        web.Post(new() { ["tbltitle"] = "幻灯乙", ["CheckBox1"] = "on", ["BtnUp"] = "编辑图片新闻" });
        Assert.Contains("幻灯片更新成功", web.Page);
        Assert.Equal("幻灯乙|" + row[1], site.Sql("select title,pic from index_pic where id=" + row[0]));
        web.Get("/Admin/picc.aspx?action=edit&idd=" + row[0]);
        // A .gif upload during an edit replaces the path with a new .gif name.
        web.Post(new() { ["CheckBox1"] = "on", ["BtnUp"] = "编辑图片新闻" }, new() { ["FileUpload1"] = ("t.gif", AdminTests.Jpeg) });
        string pic = site.Sql("select pic from index_pic where id=" + row[0]);
        Assert.Matches("^Uploads/magic/\\d+\\.gif$", pic);
        Assert.True(File.Exists(Path.Combine(site.Dir, "uploads", pic.Substring(8))));

        // tjj carries the current flag, and the page stores the other value. tjj=1 sets tj to 0,
        // and the link then offers tjj=0 to set it back.
        web.Get("/Admin/picc.aspx?action=tj&idd=" + row[0] + "&tjj=1");
        Assert.Equal("0", site.Sql("select tj from index_pic where id=" + row[0]));
        Assert.Contains("idd=" + row[0] + "&tjj=0\">未推荐", web.Page);
        web.Get("/Admin/picc.aspx?action=tj&idd=" + row[0] + "&tjj=0");
        Assert.Equal("1", site.Sql("select tj from index_pic where id=" + row[0]));

        web.PostBack(web.Target("幻灯乙", "删除"));
        Assert.Contains("幻灯片删除成功", web.Page);
        Assert.Equal("", site.Sql("select id from index_pic where id=" + row[0]));
    }

    [Fact]
    public void Nothing_ticked_and_empty_names_are_refused()
    {
        int id = site.Insert("insert into news(typeid,title) values(3,'不删的新闻')");
        var web = site.Admin();
        web.Get("/Admin/Admin-NewsList.aspx?action=list");
        // Button2 with nothing ticked answers with an alert and deletes nothing.
        web.Click("Button2");
        Assert.Contains("alert('请选择要删除的数据!')", web.Page);
        Assert.Equal("不删的新闻", site.Sql("select title from news where id=" + id));

        int lm = Lm("0留名", "link");
        string count = site.Sql("select count(*) from lm");
        web.Get("/Admin/Admin-Product-type.aspx?action=link");
        // A name of a single space is refused like an empty one, and no category is added.
        web.Post(new() { ["txtAddlei"] = " ", ["Button1"] = "添加类别" });
        Assert.Contains("alert('类别名称不能为空！')", web.Page);
        Assert.Equal(count, site.Sql("select count(*) from lm"));
        string row = web.Row("value=\"0留名\"");
        // Renaming to an empty name is refused, and the old name stays.
        web.Post(new() { [Name(row, "txtName")] = "", [Name(row, "btnUpdate")] = "修改" });
        Assert.Contains("alert('名称不能为空！')", web.Page);
        Assert.Equal("0留名", site.Sql("select type from lm where id=" + lm));
    }

    [Fact]
    public void Uploads_without_a_file_or_of_another_type_are_refused()
    {
        var web = site.Admin();
        // Counts the files under uploads/anli before the refused uploads, to show that neither
        // refused upload writes a file.
        int files = Directory.GetFiles(Path.Combine(site.Dir, "uploads/anli"), "*", SearchOption.AllDirectories).Length;
        web.Get("/Admin/Admin-CengGongAL.aspx?action=add");
        web.Post(new() { ["Button1"] = "上传缩略图" });
        Assert.Contains("alert('请先选择上传的图片')", web.Page);
        // JPEG bytes under a .png name are refused, while the same bytes under .jpg are accepted
        // elsewhere, so the file name's extension decides.
        web.Post(new() { ["Button1"] = "上传缩略图" }, new() { ["imageUpload"] = ("a.png", AdminTests.Jpeg) });
        Assert.Contains("alert('图片格式不正确')", web.Page);
        Assert.Equal(files, Directory.GetFiles(Path.Combine(site.Dir, "uploads/anli"), "*", SearchOption.AllDirectories).Length);

        web.Get("/Admin/soft.aspx?action=add");
        // The download page reports upload failures in TextBox4 itself, not through an alert.
        web.Post(new() { ["Button3"] = "上传文件" });
        Assert.Equal("上传失败或指定的文件不存在", Value(web.Page, "TextBox4"));
        // .aspx files are refused on both the download page and the video page.
        web.Post(new() { ["Button3"] = "上传文件" }, new() { ["File1"] = ("run.aspx", new byte[] { 60 }) });
        Assert.Equal("限制上传！", Value(web.Page, "TextBox4"));
        web.Get("/Admin/sp.aspx?action=add");
        web.Post(new() { ["Button1"] = "模拟上传" }, new() { ["File1"] = ("run.aspx", new byte[] { 60 }) });
        Assert.Equal("限制上传！", Value(web.Page, "tblfilename"));

        web.Get("/Admin/picc.aspx?action=add");
        // A .png slide is refused, and no row is added.
        web.Post(new() { ["tbltitle"] = "PNG幻灯", ["BtnUp"] = "添加图片新闻" }, new() { ["FileUpload1"] = ("s.png", AdminTests.Jpeg) });
        Assert.Contains("您选择的图片格式受限", web.Page);
        Assert.Equal("0", site.Sql("select count(*) from index_pic where title='PNG幻灯'"));
        int slide = site.Insert("insert into index_pic(lm,pic,title,tj) values('39','Uploads/magic/keep.jpg','留图幻灯',0)");
        web.Get("/Admin/picc.aspx?action=edit&idd=" + slide);
        // A refused picture during an edit keeps the old path.
        web.Post(new() { ["BtnUp"] = "编辑图片新闻" }, new() { ["FileUpload1"] = ("s.png", AdminTests.Jpeg) });
        Assert.Equal("Uploads/magic/keep.jpg", site.Sql("select pic from index_pic where id=" + slide));
    }
}
