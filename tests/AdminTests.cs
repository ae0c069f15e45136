/*
 * End-to-end checks of the admin pages through a Web client, with results read back from the
 * shared database through site.Sql. Most tests start from site.Admin() and post form fields by the
 * names the pages use, including image-button coordinates, postback targets and GridView row
 * commands such as Edit$n. The assertions rely on site.Sql joining several columns with '|' and
 * returning an empty string when no row matches. Tests insert their own rows first, so counts, row
 * indexes and page positions are worked out from that data at run time.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Tests in the "site" collection receive the one Site instance through their constructors and do
/// not run in parallel with each other, so only one test changes the shared database at a time.
/// </summary>
[Collection("site")]
public class AdminTests
{
    // A small JPEG (8x8, red).
    public static readonly byte[] Jpeg = Convert.FromBase64String("/9j/4AAQSkZJRgABAQAAAQABAAD/2wCDEABQADcAPABGADwAMgBQAEYAQQBGAFoAVQBQAF8AeADIAIIAeABuAG4AeAD1AK8AuQCRAMgBIgD/ATEBLAEdAP8BGAETAUABaAHMAYYBQAFUAbMBWQETARgBkAIhAZUBswHbAeoCAwIIAgMBNgGBAjUCXQIwAfQCWAHMAfkCAwHv/9sAgxEAVQBaAFoAeABpAHgA6wCCAIIA6wHvAUoBGAFKAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7wHvAe8B7//BABEIAAgACAMBIgACEQEDEQH/xAAfAAABBQEBAQEBAQAAAAAAAAAAAQIDBAUGBwgJCgv/xAC1EAACAQMDAgQDBQUEBAAAAX0BAgMABBEFEiExQQYTUWEHInEUMoGRoQgjQrHBFVLR8CQzYnKCCQoWFxgZGiUmJygpKjQ1Njc4OTpDREVGR0hJSlNUVVZXWFlaY2RlZmdoaWpzdHV2d3h5eoOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4eLj5OXm5+jp6vHy8/T19vf4+fr/xAAfAQADAQEBAQEBAQEBAAAAAAAAAQIDBAUGBwgJCgv/xAC1EQACAQIEBAMEBwUEBAABAncAAQIDEQQFITEGEkFRB2FxEyIygQgUQpGhscEJIzNS8BVictEKFiQ04SXxFxgZGiYnKCkqNTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqCg4SFhoeIiYqSk5SVlpeYmZqio6Slpqeoqaqys7S1tre4ubrCw8TFxsfIycrS09TV1tfY2dri4+Tl5ufo6ery8/T19vf4+fr/2gAMAwEAAhEDEQA/AIqKKKzOw//Z");

    private readonly Site site;
    public AdminTests(Site site) { this.site = site; }

    /// <summary>
    /// Uppercase hex MD5 of the UTF-8 bytes. The assertions compare it with admin.pwd, so the pages
    /// store passwords in this same form: after an update to "secret3", the pwd column must equal
    /// Md5("secret3").
    /// </summary>
    public static string Md5(string s) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s)));

    [Fact]
    public void Login_checks_the_captcha_and_the_password_and_logout_ends_the_session()
    {
        var web = new Web(site);
        // An anonymous request to a protected admin page must end up at login.aspx.
        web.Get("/Admin/Manager.aspx");
        Assert.Equal("/Admin/login.aspx", web.Url.AbsolutePath);
        // The code image is fetched first so that a code has been issued; the guessed "abcd"
        // posted next must then be rejected.
        web.Bytes("/Admin/Code.aspx");
        // An image button click is posted as its .x and .y coordinates, and this is how the login
        // form is submitted.
        web.Post(new() { ["TextBox1"] = "admin", ["TextBox2"] = "admin123", ["TextBox3"] = "abcd", ["ImageButton1.x"] = "1", ["ImageButton1.y"] = "1" });
        Assert.Contains("验证码错误", web.Page);
        Assert.Equal("/Admin/login.aspx", web.Url.AbsolutePath);
        // A wrong password must give the user-or-password error.
        web.Login("admin", "wrong");
        Assert.Contains("用户名或者密码错误", web.Page);
        web.Login();
        Assert.Equal("/Admin/index.aspx", web.Url.AbsolutePath);
        // After logout the same protected page sends the client back to login.
        web.Get("/Admin/Admin-logout.aspx");
        web.Get("/Admin/Manager.aspx");
        Assert.Equal("/Admin/login.aspx", web.Url.AbsolutePath);
    }

    [Fact]
    public void Backup_downloads_a_copy_of_the_database()
    {
        var web = site.Admin();
        // Button1 must answer with an attachment, and that attachment's body is the database file.
        web.Click("Button1");
        Assert.Contains("attachment", web.Response.Content.Headers.ContentDisposition.ToString());
        string copy = Path.GetTempFileName();
        File.WriteAllBytes(copy, web.Body);
        // The copy is opened with the sqlite3 command-line tool. It must list the company table
        // and contain the row with id 1.
        Assert.Contains("company", Site.Run("sqlite3", copy, ".tables"));
        Assert.Equal("1", Site.Run("sqlite3", copy, "select id from company").Trim());
        File.Delete(copy);
    }

    /// <summary>
    /// The id query value picks both the heading and the company column on row 1: id 1 shows
    /// introduce, id 2 shows rongyu and id 3 shows contactus.
    /// </summary>
    [Theory]
    [InlineData(1, "introduce", "公司简介")]
    [InlineData(2, "rongyu", "荣誉宗旨")]
    [InlineData(3, "contactus", "联系我们")]
    public void Company_text_shows_and_saves(int id, string column, string label)
    {
        var web = site.Admin();
        web.Get("/Admin/AboutUS.aspx?id=" + id);
        Assert.Contains("labelBg\">" + label, web.Page);
        // The textarea holds the current value HTML-encoded, so stored markup shows as text.
        Assert.Contains(">" + System.Net.WebUtility.HtmlEncode(site.Sql("select " + column + " from company where id=1")) + "</textarea>", web.Page);
        // The HTML is saved exactly as posted, tags included.
        web.Post(new() { ["tblcontent"] = "<p>新的" + column + "</p>", ["Save"] = "保存" });
        Assert.Contains("修改成功", web.Page);
        Assert.Equal("<p>新的" + column + "</p>", site.Sql("select " + column + " from company where id=1"));
    }

    /// <summary>
    /// Gives a manager's row index in the list as the number of admins with a larger id, which
    /// assumes the list shows the newest first. The admin with the highest id is row 0, and one
    /// with two newer admins is row 2.
    /// </summary>
    private int ManagerRow(string uid) => int.Parse(site.Sql("select count(*) from admin where id > (select id from admin where uid='" + uid + "')"));

    [Fact]
    public void Managers_are_added_listed_given_a_password_and_deleted()
    {
        var web = site.Admin();
        web.Get("/Admin/Manager.aspx?action=add");
        // Adds a manager whose password and confirmation match.
        web.Post(new() { ["ManagerName"] = "bob", ["Password"] = "secret1", ["TextBox1"] = "secret1", ["Save"] = "保存" });
        Assert.Contains("管理员添加成功", web.Page);
        web.Get("/Admin/Manager.aspx?action=add");
        // A second add under the same name is refused and leaves exactly one row.
        web.Post(new() { ["ManagerName"] = "bob", ["Password"] = "secret2", ["TextBox1"] = "secret2", ["Save"] = "保存" });
        Assert.Contains("管理员已存在", web.Page);
        Assert.Equal("1", site.Sql("select count(*) from admin where uid='bob'"));

        web.Get("/Admin/Manager.aspx?action=list");
        Assert.Contains("bob", web.Page);
        // Edit$n is the GridView command that puts row n into edit mode.
        web.PostBack("ManagerList", "Edit$" + ManagerRow("bob"));
        // The password box inside the edited row has a generated name ending in ChangPassword, so
        // that name is read from the page.
        string box = Regex.Match(web.Page, "name=\"([^\"]*ChangPassword)\"").Groups[1].Value;
        // Updating with a new password stores its MD5 hash.
        web.Post(new() { [box] = "secret3", ["__EVENTTARGET"] = web.Target("ChangPassword", "Update") });
        Assert.Equal(Md5("secret3"), site.Sql("select pwd from admin where uid='bob'"));
        web.PostBack("ManagerList", "Edit$" + ManagerRow("bob"));
        // An empty password still reports success but leaves the stored hash unchanged.
        web.Post(new() { [box] = "", ["__EVENTTARGET"] = web.Target("ChangPassword", "Update") });
        Assert.Contains("管理员的信息修改成功", web.Page);
        Assert.Equal(Md5("secret3"), site.Sql("select pwd from admin where uid='bob'"));

        web.Get("/Admin/Manager.aspx?action=list");
        // Delete$n removes the row at that index.
        web.PostBack("ManagerList", "Delete$" + ManagerRow("bob"));
        Assert.Equal("0", site.Sql("select count(*) from admin where uid='bob'"));
    }

    [Fact]
    public void Changing_your_password_checks_the_old_one()
    {
        // The account is inserted with an already hashed password, so it can log in without going
        // through the add form.
        site.Sql("insert into admin(uid,pwd) values('carol','" + Md5("carol123") + "')");
        var web = new Web(site);
        web.Login("carol", "carol123");
        // Manager.aspx without an action shows the logged-in account's own details.
        web.Get("/Admin/Manager.aspx");
        Assert.Contains("carol", web.Page);
        var change = new System.Collections.Generic.Dictionary<string, string> { ["OldPassword"] = "wrong1", ["newpwd"] = "carol456", ["AffirmPassword"] = "carol456", ["Chanage"] = "修改" };
        // A wrong old password must produce no success message and must leave the stored hash
        // unchanged.
        web.Post(change);
        Assert.DoesNotContain("资料修改成功", web.Page);
        Assert.Equal(Md5("carol123"), site.Sql("select pwd from admin where uid='carol'"));
        change["OldPassword"] = "carol123";
        // The same dictionary with the right old password then saves the new hash.
        web.Post(change);
        Assert.Contains("资料修改成功", web.Page);
        Assert.Equal(Md5("carol456"), site.Sql("select pwd from admin where uid='carol'"));
    }

    [Fact]
    public void News_categories_are_paged_added_renamed_and_deleted()
    {
        // Ten extra news categories guarantee at least eleven, so the list needs a second page.
        for (int i = 0; i < 10; i++) site.Sql("insert into lm(type,lm) values('分类" + i + "','news')");
        var web = site.Admin();
        // The eleventh category in table order is the first one expected on page 2, given ten rows
        // per page.
        string second = site.Sql("select type from lm where lm='news' limit 1 offset 10");
        web.Get("/Admin/XinLiCeSi_type.aspx");
        Assert.DoesNotContain(second, web.Page);
        // A postback to the pager with argument "2" shows the second page.
        web.PostBack("pager", "2");
        Assert.Contains(second, web.Page);

        web.Get("/Admin/XinLiCeSi_type.aspx");
        // Submit1 is posted with an empty value, and the add still happens.
        web.Post(new() { ["tbltype"] = "新增分类", ["Submit1"] = "" });
        Assert.Contains("添加类别成功", web.Page);
        int id = int.Parse(site.Sql("select id from lm where type='新增分类' and lm='news'"));

        // Loading with idd fills tbltype with that row, and the next Submit1 post renames that row
        // instead of adding a new one.
        web.Get("/Admin/XinLiCeSi_type.aspx?idd=" + id);
        Assert.Contains("value=\"新增分类\"", web.Page);
        web.Post(new() { ["Submit1"] = "" , ["tbltype"] = "改名分类" });
        Assert.Equal("改名分类", site.Sql("select type from lm where id=" + id));

        // The renamed category was added after the first ten, so it is looked for on page 2.
        web.PostBack("pager", "2");
        web.PostBack(web.Target("改名分类", "删除"));
        Assert.Contains("删除类别成功", web.Page);
        Assert.Equal("", site.Sql("select id from lm where id=" + id));
    }

    [Fact]
    public void Products_are_paged_edited_given_a_thumbnail_and_deleted()
    {
        // Sixteen products, with index_show alternating between 1 and 0, fill more than one page.
        for (int i = 1; i <= 16; i++)
            site.Sql("insert into Product(pname,ptypeid,pic,Pintroduce,index_show) values('产品" + i + "',1,'nopic.gif','介绍" + i + "'," + (i % 2) + ")");
        int id = int.Parse(site.Sql("select id from Product where pname='产品16'"));
        var web = site.Admin();
        // The sixteenth-newest product is the first one expected on page 2, which means fifteen
        // per page with the newest first.
        string second = site.Sql("select pname from Product order by id desc limit 1 offset 15");
        web.Get("/Admin/produce.aspx");
        Assert.Contains("产品16", web.Page);
        // Requiring whitespace and </td> after the name matches it only as cell text.
        Assert.DoesNotMatch(second + "\\s+</td>", web.Page);
        web.PostBack("pager", "2");
        Assert.Matches(second + "\\s+</td>", web.Page);

        web.Get("/Admin/produce.aspx?action=edit&pid=" + id);
        Assert.Contains("value=\"产品16\"", web.Page);
        Assert.Contains(">介绍16</textarea>", web.Page);
        // The product's category 1 must be preselected.
        Assert.Matches("<option selected=\"selected\" value=\"1\">", web.Page);
        // A name with an upper-case .JPG extension is accepted, and the page then shows a small
        // image named X followed by digits and .jpg.
        web.Post(new() { ["Button1"] = "上传缩略图" }, new() { ["imageUpload"] = ("A.JPG", Jpeg) });
        string small = Regex.Match(web.Page, "UpLoads/product/small/(X\\d+\\.jpg)").Groups[1].Value;
        Assert.NotEqual("", small);
        // Both the small copy and a large copy, named with D in place of X, are written under
        // uploads/product.
        Assert.True(File.Exists(Path.Combine(site.Dir, "uploads/product/small", small)));
        Assert.True(File.Exists(Path.Combine(site.Dir, "uploads/product", small.Replace("X", "D"))));
        Assert.NotEmpty(web.Bytes("/UpLoads/product/small/" + small));
        // Button2 saves and leaves the client on shiyong.aspx.
        web.Click("Button2");
        Assert.Equal("/Admin/shiyong.aspx", web.Url.AbsolutePath);

        web.Get("/Admin/produce.aspx");
        web.PostBack(web.Target("产品16", "删除"));
        Assert.Equal("", site.Sql("select id from Product where id=" + id));
    }

    [Fact]
    public void Videos_are_added_edited_uploaded_and_deleted_with_one_on_the_home_page()
    {
        // An existing video already marked for the home page. Adding a new video marked 1 must
        // clear this mark.
        int old = site.Insert("insert into Voice(title,filename,introduce,indexshow) values('旧视频','old.flv','',1)");
        var web = site.Admin();
        web.Get("/Admin/sp.aspx?action=add");
        // The upload puts the saved name (digits plus .flv) into a form value and serves back the
        // same bytes.
        web.Post(new() { ["Button1"] = "模拟上传" }, new() { ["File1"] = ("clip.flv", new byte[] { 1, 2, 3 }) });
        string name = Regex.Match(web.Page, "value=\"(\\d+\\.flv)\"").Groups[1].Value;
        Assert.Equal(new byte[] { 1, 2, 3 }, web.Bytes("/uploads/sp/" + name));
        web.Post(new() { ["tblname"] = "新视频", ["tblcontent"] = "简介", ["rblisshow"] = "1", ["Save"] = "保存" });
        Assert.Contains("添加视频文件成功", web.Page);
        Assert.Equal(name + "|1", site.Sql("select filename, indexshow from Voice where title='新视频'"));
        // Only one video keeps indexshow 1, so the older one drops to 0.
        Assert.Equal("0", site.Sql("select indexshow from Voice where id=" + old));

        int id = int.Parse(site.Sql("select id from Voice where title='新视频'"));
        web.Get("/Admin/sp.aspx?action=edit&idd=" + id);
        Assert.Contains("value=\"新视频\"", web.Page);
        // Editing can also turn the home-page mark off.
        web.Post(new() { ["tblname"] = "改过的视频", ["rblisshow"] = "0", ["Save"] = "编辑视频文件" });
        Assert.Equal("改过的视频|0", site.Sql("select title, indexshow from Voice where id=" + id));

        web.Get("/Admin/sp.aspx?action=list");
        Assert.Contains("改过的视频", web.Page);
        web.PostBack(web.Target("改过的视频", "删除"));
        Assert.Equal("", site.Sql("select id from Voice where id=" + id));
    }
}
