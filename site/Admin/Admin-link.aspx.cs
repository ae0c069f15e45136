/*
 * Serves an admin page for web_link rows: a paged list with row delete, and one form used for both
 * adding and editing, told apart by the SaveType label text. showinfo loads a row into the form,
 * stores its id in EditId and changes that label, so Save_Click takes the update branch instead of
 * insert. The logo upload is a separate step: Button1_Click1 runs Up, which saves an allowed image
 * under uploads/links and puts the resulting name, or a message, into the logo box that Save_Click
 * later stores. getpic builds the logo tag shown for each row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_link : System.Web.UI.Page
{
    OleDbClass xgl = new OleDbClass();
    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();
        if (!IsPostBack)
        {
            string action = "";
            if (Request.QueryString["action"] != null)
            {
                action = Request.QueryString["action"].ToString();
                switch (action)
                {
                    case "list":
                        MultiView1.ActiveViewIndex = 0;
                        Bind();
                        break;
                    // add only switches the view; Save_Click inserts only while SaveType still
                    // holds its add label, which showinfo overwrites.
                    case "add":
                        MultiView1.ActiveViewIndex = 1;

                        break;
                    case "edit":
                        MultiView1.ActiveViewIndex = 1;
                        showinfo();
                        break;
                }
            }
            else
            {
                MultiView1.ActiveViewIndex = 0;
                Bind();
            }
        }
    }

    //绑定数据
    public void Bind()
    {
        // Same count-then-page pattern as the news list, newest id first.
        string sql = "select * from web_link order by id desc";
        DataSet ds = xgl.databind(sql);
        pager.RecordCount = ds.Tables[0].Rows.Count;

        if (pager.RecordCount > 0)
        {
            int startIndex, size;
            string tablename;
            // The offset is PageSize times (page - 1), so page 1 always starts at row 0.
            startIndex = pager.PageSize * (pager.CurrentPageIndex - 1);
            size = pager.PageSize;
            tablename = "info";
            GridView1.DataSource = xgl.databind_page(sql, startIndex, size, tablename).Tables[tablename];
        }
        else
        {
            GridView1.DataSource = ds;
        }
        // The id key is what RowDeleting reads.
        GridView1.DataKeyNames = new string[] { "id" };
        GridView1.DataBind();
        pager.CustomInfoText = " 共有记录<font color=\"red\"><b>" + pager.RecordCount.ToString() + "</b></font>条";
        pager.CustomInfoText += " 第<font color=\"red\"><b>" + pager.CurrentPageIndex.ToString() + "</b></font>/";
        pager.CustomInfoText += " <font color=\"red\"><b>" + pager.PageCount.ToString() + "</b></font>页";          
    }

    //编辑信息
    public void showinfo()
    {
        string sql = "";
        string idd = "";

        if (Request.QueryString["idd"] != null)
        {
            SaveType.Text = "编辑";
            Save.Text = "编辑链接";
            idd = Request.QueryString["idd"].ToString();
            EditId.Value = idd;
            int nId;
            // A value that is not a number leaves nId at 0.
            int.TryParse(idd, out nId);
            sql = "select * from web_link where id=" + nId;
            DataSet ds = xgl.databind(sql);
            TextBox1.Text = ds.Tables[0].Rows[0]["linkname"].ToString();
            TextBox2.Text = ds.Tables[0].Rows[0]["linkurl"].ToString();
            TextBox3.Text = ds.Tables[0].Rows[0]["linklogo"].ToString();
            TextBox4.Text= ds.Tables[0].Rows[0]["linkintro"].ToString();
            // SelectedValue must match one of the list's items, so the stored linktype and sh
            // values have to be among the list's values.
            RadioButtonList1.SelectedValue = ds.Tables[0].Rows[0]["linktype"].ToString();
            rblsh.SelectedValue = ds.Tables[0].Rows[0]["sh"].ToString();
        }
    }
    //删除记录
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // e.RowIndex indexes the current page's DataKeys.
        string id = GridView1.DataKeys[e.RowIndex].Value.ToString();
        string sql = "delete from web_link where id=" + id;
        xgl.executeData(sql);
        Bind();
    }


    public string getpic(string linktype, string linklogo, string linkname)
    {
        string imgurl = "";
        // linktype "0" gives an empty string; any other value gives a 150x39 image, so linktype
        // "1" with the logo a.gif gives a tag for ../uploads/links/a.gif.
        if (linktype != "0")
        {
            imgurl = "<img src='../uploads/links/" + linklogo + "' alt='"+linkname+"' height='39px' width='150px' />";
        }
        return imgurl;
    }


    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowIndex >= 0)
        {
            e.Row.Attributes.Add("onMouseOver", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#f8f8cc'");
            e.Row.Attributes.Add("onMouseOut", "this.style.backgroundColor=currentcolor");
        }
    }


    protected void pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        pager.CurrentPageIndex = e.NewPageIndex;
        Bind();
    }

    //保存信息
    protected void Save_Click(object sender, EventArgs e)
    {
        string idd = EditId.Value;
        // Every text value has its single quotes doubled before it goes inside a quoted literal
        // below.
        string linkname = TextBox1.Text.Replace("'", "''");
        string linkurl = TextBox2.Text.Replace("'", "''");
        string linklogo = TextBox3.Text.Replace("'", "''");
        string linkintro = TextBox4.Text.Replace("'", "''");
        string linktype = RadioButtonList1.SelectedValue.Replace("'", "''");
        string sh = rblsh.SelectedValue.Replace("'", "''");

        string sql = "";
        // The label text picks the branch: the add label inserts, and anything else updates the
        // row in EditId.
        if (SaveType.Text == "添加")
        {
            sql = "insert into web_link(linkname,linkurl,linklogo,linkintro,linktype,sh)";
            sql += "values('" + linkname + "','" + linkurl + "','" + linklogo + "','" + linkintro + "','" + linktype + "','" + sh + "')";
            xgl.executeData(sql);
            Inc.MsgBox2("添加友情链接成功！", "?action=list");
        }
        else
        {
            int nId;
            // A value that is not a number gives id 0.
            int.TryParse(idd, out nId);
            sql = "update web_link set linkname='" + linkname + "',linkurl='" + linkurl + "'";
            sql += ",linklogo='" + linklogo + "',linkintro='" + linkintro + "',sh='" + sh + "'";
            sql += ",linktype='" + linktype + "'where id=" + nId;
            xgl.executeData(sql);
            // EditId is cleared after the update.
            EditId.Value = null;
            Inc.MsgBox2("编辑友情链接成功！", "?action=list");

        }
    }



    protected void Button1_Click1(object sender, EventArgs e)
    {
        // Up's return value, whether a file name or a message, goes straight into TextBox3 and
        // becomes linklogo on the next save unless it is edited.
        string txt = Up(File1);
        TextBox3.Text = txt;
    }
    /// <summary>
    /// A ContentLength of 0 means nothing was uploaded, and a message is returned instead of a
    /// name.
    /// </summary>
    public string Up(HtmlInputFile File1)
    {
        //验证是否有上传
        if (File1.PostedFile.ContentLength.ToString() == "0")
            //如果没有
            return "上传失败或指定的文件不存在";
        //否则取得文件名
        string fileExt = System.IO.Path.GetExtension(File1.PostedFile.FileName).ToLowerInvariant();
        // The new name is the time to the second plus the lower-cased original extension, such as
        // ".jpg".
        string fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + fileExt;
        // Integer division gives whole kilobytes, and the limit is 10240 KB: 10,486,783 bytes
        // gives 10240 and passes, while 10,486,784 gives 10241 and is refused.
        if ((File1.PostedFile.ContentLength / 1024) > (1024 * 10))
            return "您的文件过大，不能上传！";

        string contentType = File1.PostedFile.ContentType;
        bool extAllowed = fileExt == ".gif" || fileExt == ".jpg" || fileExt == ".jpeg" || fileExt == ".bmp";
        // The extension and the content type reported by the browser must both be allowed. The
        // single | operators evaluate every test but give the same result as ||.
        if (extAllowed && (contentType == "image/gif" || contentType == "image/pjpeg" | contentType == "image/jpeg" | contentType == "image/jpg" | contentType == "image/bmp"))
        {
            // The relative path is resolved from this page's folder, which matches the
            // ../uploads/links/ path that getpic renders.
            File1.PostedFile.SaveAs(HttpContext.Current.Server.MapPath("../uploads/links/") + fileName);
            return fileName;
        }
        return "限制上传！";
    }




    
}
