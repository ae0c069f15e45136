/*
 * Checks of the public pages as an anonymous visitor: news and product details, the video channel,
 * contact, the job pages and the pages that show the trial notice. Detail tests insert their own
 * rows, open each page through Open (which also checks the shared header and footer), and compare
 * the shown values and hit counts with the database.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class PublicTests
{
    private readonly Site site;
    public PublicTests(Site site) { this.site = site; }

    // Gets a public page and checks that it shows the header (links to the pages) and the footer (site name).
    private string Open(string path)
    {
        var web = new Web(site);
        string page = web.Get(path);
        // The page text is passed as the failure message, so a failing status shows what came
        // back.
        Assert.True(web.Response.IsSuccessStatusCode, page);
        Assert.Contains("<a href=\"News.aspx\">", page);
        Assert.Contains("<a href=\"contact.aspx\">", page);
        Assert.Contains("版权所有 &copy; 企业网站", page);
        return page;
    }

    [Fact]
    public void News_detail_shows_the_row_and_counts_each_view()
    {
        // Hits start at 7. The page shows the count from before its own view, and every view adds
        // one.
        int id = site.Insert("insert into news(typeid,title,author,subtime,hits,content) values(3,'新闻标题N','作者N','2024-01-02 03:04:05',7,'<p>新闻正文N</p>')");
        string page = Open("/News_show.aspx?sid=" + id);
        Assert.Contains(">新闻标题N<", page);
        Assert.Contains(">作者N<", page);
        Assert.Contains(">2024-01-02 03:04:05<", page);
        Assert.Contains("<span id=\"lblhit\">7</span>", page);
        Assert.Contains("<p>新闻正文N</p>", page);
        Assert.Equal("8", site.Sql("select hits from news where id=" + id));
        // A second visit shows 8 and leaves 9 stored.
        Assert.Contains("<span id=\"lblhit\">8</span>", Open("/News_show.aspx?sid=" + id));
        Assert.Equal("9", site.Sql("select hits from news where id=" + id));

        var web = new Web(site);
        // With no sid, and with an id that has no row, the page answers with the alert script and
        // still returns a success status.
        Assert.Contains("<script>alert('请选择数据');history.back(1);</script>", web.Get("/News_show.aspx"));
        Assert.True(web.Response.IsSuccessStatusCode);
        Assert.Contains("<script>alert('请选择数据');history.back(1);</script>", web.Get("/News_show.aspx?sid=" + (id + 1000)));
        Assert.True(web.Response.IsSuccessStatusCode);
    }

    [Fact]
    public void Product_detail_shows_the_row_links_its_neighbours_and_counts_each_view()
    {
        string insert = "insert into Product(pname,ptypeid,pic,hits,pnum,marketprice,memberprice,Pintroduce,sh) values";
        // Three products inserted in id order: older, then id, then newer.
        int older = site.Insert(insert + "('产品旧',1,'X10.jpg',0,1,'1','1','旧',1)");
        int id = site.Insert(insert + "('产品甲',1,'X11.jpg',4,5,'120.5','99.5','<p>甲的介绍</p>',1)");
        int newer = site.Insert(insert + "('产品乙',1,'X12.jpg',0,0,'200','180','乙的介绍',1)");

        string page = Open("/product_show.aspx?idd=" + id);
        Assert.Contains("产品名称：产品甲", page);
        Assert.Contains("产品类别：" + site.Sql("select type from lm where id=1"), page);
        Assert.Contains("浏览次数：4", page);
        Assert.Contains("库存：5", page);
        Assert.Contains("市场价：120.5", page);
        Assert.Contains("会员价：99.5", page);
        Assert.Contains("<p>甲的介绍</p>", page);
        // The picture shown is the large copy: pic X11.jpg appears as D11.jpg under
        // uploads/Product.
        Assert.Contains("src=\"uploads/Product/D11.jpg\"", page);
        Assert.Equal("5", site.Sql("select hits from Product where id=" + id));
        // The next link goes to the lower id, and Hl_pre goes to the higher one.
        Assert.Contains("href=\"product_show.aspx?idd=" + older + "\">下一产品", page);
        string pre = Regex.Match(page, "id=\"Hl_pre\" href=\"([^\"]*)\"").Groups[1].Value;
        Assert.Equal("product_show.aspx?idd=" + newer, pre);

        var web = new Web(site);
        page = web.Get("/" + pre);
        Assert.True(web.Response.IsSuccessStatusCode);
        Assert.Contains("产品名称：产品乙", page);
        // Zero stock shows the out-of-stock text instead of a number.
        Assert.Contains("库存：缺货", page);
        // The product with the highest id has no previous product, and the one with the lowest id
        // has no next one.
        Assert.Contains("<a id=\"Hl_pre\">没有上一产品</a>", page);
        Assert.Contains("href=\"product_show.aspx?idd=" + id + "\">下一产品", page);
        Assert.Contains("<a id=\"Hl_next\">没有下一产品</a>", web.Get("/product_show.aspx?idd=" + site.Sql("select min(id) from Product")));

        // Without idd only the alert script is sent, and no product label text follows it.
        Assert.Contains("<script>alert('请选择数据');history.back(1);</script>", web.Get("/product_show.aspx"));
        Assert.DoesNotContain("产品名称", web.Page);
        Assert.Contains("<script>alert('请选择数据');history.back(1);</script>", web.Get("/product_show.aspx?idd=" + (newer + 1000)));
        Assert.True(web.Response.IsSuccessStatusCode);
    }

    [Fact]
    public void Video_channel_plays_the_clip_marked_for_the_home_page_or_the_default_one()
    {
        // Clears every home-page mark, then adds one marked clip, whose file the player must use.
        site.Sql("update Voice set indexshow=0; insert into Voice(title,filename,introduce,indexshow) values('首页视频','home123.flv','',1)");
        Assert.Contains("src=\"uploads/sp/home123.flv\"", Open("/SiPin.aspx"));
        site.Sql("update Voice set indexshow=0");
        // With no clip marked, the player falls back to ad.flv.
        Assert.Contains("src=\"uploads/sp/ad.flv\"", Open("/SiPin.aspx"));
    }

    [Fact]
    public void Contact_shows_the_company_contact_text()
    {
        site.Sql("update company set contactus='<p>电话：010-12345678</p>' where id=1");
        // The contact column is shown as raw HTML.
        Assert.Contains("<p>电话：010-12345678</p>", Open("/contact.aspx"));
    }

    /// <summary>
    /// Only the shared header and footer are checked on these pages.
    /// </summary>
    [Theory]
    [InlineData("/Job_gh.aspx")]
    [InlineData("/Job_zl.aspx")]
    public void Job_pages_open(string path) => Open(path);

    [Fact]
    public void Pages_that_check_the_trial_show_that_it_has_ended()
    {
        var web = new Web(site);
        // Each page must load successfully and show the fixed trial-ended notice.
        foreach (var p in new[] { "Default", "AnLi", "ChooseMe", "DownLoad_1", "Download", "GuestBook", "GuestBook_1", "Job", "Link", "News", "Product", "Vote_show", "about", "fuwu" })
        {
            web.Get("/" + p + ".aspx");
            Assert.True(web.Response.IsSuccessStatusCode, p + ": " + web.Page);
            Assert.Contains("本站程序为试用版，试用期已于2013-12-31结束。", web.Page);
        }
    }
}
