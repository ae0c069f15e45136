/*
 * Serves an admin page for records in the anli table. It checks the admin login, then uses the
 * action query value to show either a paged list (view 0) or an add/edit form (view 1). Bind
 * counts every row of its query, hands the count to the pager and then fetches only the current
 * page, and each paging event reruns it with the new index. The form fills its type dropdown from
 * lm rows tagged 'anli' before showinfo selects the record's type, so those two calls must run in
 * that order. Button1 stores an uploaded image together with a thumbnail and keeps the thumbnail's
 * file name in a label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;

public partial class Admin_CengGongAL : System.Web.UI.Page
{
    /// <summary>
    /// Database helper shared by every query on this page; a new instance is created for each
    /// request.
    /// </summary>
    OleDbClass xgl = new OleDbClass();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs first on every request, before any data is read.
        Inc.IsAdminLogin();
        // Views are chosen and data bound only on first load; on postbacks the controls keep their
        // state and the event handlers rebind what they change.
        if (!IsPostBack)
        {
            string action = "";
            if (Request.QueryString["action"] != null)
            {
                action = Request.QueryString["action"].ToString();
                // An action other than list, add or edit sets no view and binds nothing.
                switch (action)
                {
                    case "list":
                        MultiView1.ActiveViewIndex = 0;
                        Bind();
                        break;
                    case "add":
                        MultiView1.ActiveViewIndex = 1;
                        ddlbind();
                        break;
                    case "edit":
                        MultiView1.ActiveViewIndex = 1;
                        // ddlbind must come before showinfo, because showinfo sets SelectedValue,
                        // which needs the items to be present already.
                        ddlbind();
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


    private void Bind()
    {
        string sql = "";
        string pid = "";
        // With pid the list is limited to one type. TryParse leaves nPid at 0 when the text is not
        // a number, so pid=abc queries typeid=0. Without pid, all rows are joined to their lm type
        // name, newest id first.
        if (Request.QueryString["pid"] != null)
        {
            pid = Request.QueryString["pid"].ToString();
            int nPid;
            int.TryParse(pid, out nPid);
            sql = "select id,name,typeid,sh,subtime,pic from anli where typeid ="+nPid+"";
        }
        else
        {
            sql = "select a.*,b.type from anli a left join lm b on a.typeid=b.id order by a.id desc";
        }
        DataSet ds = xgl.databind(sql);
        // The full result is read only to count it; when it is empty, the grid and the pager text
        // are left untouched.
        if (ds.Tables[0].Rows.Count > 0)
        {
            pager.RecordCount = ds.Tables[0].Rows.Count;
            // The offset is PageSize times (page - 1), so page 3 with a PageSize of 10 starts at
            // row 20.
            ds = xgl.databind_page(sql, pager.PageSize * (pager.CurrentPageIndex - 1), pager.PageSize, "zhongbiao");
            GridView1.DataSource = ds;
            GridView1.DataBind();
            pager.CustomInfoText = " 共有记录<font color=\"red\"><b>" + pager.RecordCount.ToString() + "</b></font>条&nbsp;&nbsp;";
            pager.CustomInfoText += " 第<font color=\"red\"><b>" + pager.CurrentPageIndex.ToString() + "</b></font>/";
            pager.CustomInfoText += " <font color=\"red\"><b>" + pager.PageCount.ToString() + "</b></font>页&nbsp;&nbsp;";
        }
    }

    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        Response.Redirect("shiyong.aspx");
    }
    protected void pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        pager.CurrentPageIndex = e.NewPageIndex;
        Bind();
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // RowIndex is -1 for header and footer rows, so only data rows get the hover colouring.
        if (e.Row.RowIndex >= 0)
        {
            // The row's current colour is kept in a client-side variable so that onMouseOut can
            // restore it.
            e.Row.Attributes.Add("onMouseOver", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#f8f8cc'");
            e.Row.Attributes.Add("onMouseOut", "this.style.backgroundColor=currentcolor");
        }
    }
    public void ddlbind()
    {
        string sql = "select * from lm where lm='anli' ";
        DataSet ds = xgl.databind(sql);
        ddltype.DataSource = ds;
        ddltype.DataTextField = "type";
        ddltype.DataValueField = "id";
        ddltype.DataBind();
        // The placeholder at index 0 carries the value "0", meaning no type chosen.
        ddltype.Items.Insert(0, new ListItem("--请选择类型--", "0"));
    }


    private void showinfo()
    {
        // In the edit view pid holds the record id, while in Bind the same key holds a type id.
        string idd = Request.QueryString["pid"].ToString();
        Literal1.Text = "编辑";
        Button2.Text = "编辑案例";
        // The hidden field carries the id across the form's postback.
        HiddenField1.Value = idd;
        int nId;
        int.TryParse(idd, out nId);
        string sql = "select top 1 * from anli where id=" + nId + "";
        DataTable dt = xgl.databind(sql).Tables[0];
        ddltype.SelectedValue = dt.Rows[0]["typeid"].ToString();
        tblname.Text = dt.Rows[0]["title"].ToString();
        tblurl.Text = dt.Rows[0]["url"].ToString();
        tblintroduce.Value = dt.Rows[0]["content"].ToString();
        lblImgurl.Text = dt.Rows[0]["pic"].ToString();
        lblImage.Text = "<img src='../UpLoads/anli/small/" + dt.Rows[0]["pic"].ToString() + "' width='168' height='163'/>";
        // sh and index_show are compared to "1" as text; any other value leaves the check boxes as
        // they are.
        if (dt.Rows[0]["sh"].ToString() == "1")
        {
            CheckBox1.Checked = true;
        }
        if (dt.Rows[0]["index_show"].ToString() == "1")
        {
            CheckBox2.Checked = true;
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("shiyong.aspx");
    }


    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            // An empty file name means no file was chosen, so the method returns before it builds
            // any paths.
            if (imageUpload.PostedFile.FileName == "")
            {
                Response.Write("<Script>alert('请先选择上传的图片')</Script>");
                 return;
            }          
        string year = DateTime.Now.Year.ToString();
        string month = DateTime.Now.Month.ToString("00");
        string day = DateTime.Now.Day.ToString("00");
        string hour = DateTime.Now.Hour.ToString("00");
        string minute = DateTime.Now.Minute.ToString("00");
        string second = DateTime.Now.Second.ToString("00");
        // Both names use the same time stamp to the second, so the two files of one upload differ
        // only by their X or D prefix and their folder.
        string smallName = "X" + year + month + day + hour + minute + second;
        string bigName = "D" + year + month + day + hour + minute + second;
        string fileName = imageUpload.PostedFile.FileName;
        // The extension is the text after the last dot, in lower case. A name with no dot yields
        // the whole name, which then fails the format check.
        string extension = fileName.Substring(fileName.LastIndexOf(".") + 1).ToLower();
        string smallPath = Server.MapPath("~/UpLoads/anli/small/") + smallName + "." + extension;
        string bigPath = Server.MapPath("~/UpLoads/anli/") + bigName + "." + extension;
        if (extension == "jpg" || extension == "bmp" || extension == "gif" || extension == "jpeg")
        {
            // The full image is saved first because the thumbnail is read back from that saved
            // file.
            imageUpload.SaveAs(bigPath);
            System.Drawing.Image image = System.Drawing.Image.FromFile(bigPath);
            // The thumbnail is always 120x85, whatever the source's aspect ratio.
            System.Drawing.Image thumbnail = image.GetThumbnailImage(120, 85, null, IntPtr.Zero);
            thumbnail.Save(smallPath);
            // Disposing releases the handle that FromFile keeps on the saved file.
            image.Dispose();
            thumbnail.Dispose();
            lblImage.Text = "<img src='../UpLoads/anli/small/" + smallName + "." + extension + "' width='120' height='85'/>";
            // Only the thumbnail's name is kept, and showinfo renders images from the small
            // folder.
            lblImgurl.Text = smallName + "." + extension;
        }
        else
        {
            Response.Write("<Script>alert('图片格式不正确')</Script>");
        }
        }
        catch
        {
            // Any exception while saving or resizing produces the same single alert.
            Response.Write("<Script>alert('上传失败')</Script>");
        }

    }
}
