/*
 * Maintains the slideshow rows in index_pic for admins. The action query string chooses between a
 * paged list and an add/edit form, and can also flip a row's tj column before listing. BtnUp_Click
 * saves an uploaded image into Uploads/magic under a timestamp name and then inserts or updates
 * the row. SaveType's text decides whether to insert or update, and EditId carries the row id from
 * showinfo to the save. Every statement is built as a string, with SqlText and SqlId shaping the
 * values.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Admin_picc : System.Web.UI.Page
{
    /// <summary>
    /// A single OleDbClass instance runs every query this page makes during a request.
    /// </summary>
    OleDbClass xgl = new OleDbClass();

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example it's
    /// becomes it''s, and null becomes an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Returns the parsed integer's own text, or "0" for null or non-numeric input, so " 12" gives
    /// "12" and "abc" gives "0", which matches no real id.
    /// </summary>
    private static string SqlId(string value)
    {
        int number;
        return int.TryParse(value, out number) ? number.ToString() : "0";
    }
   
    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();
        // Only the first request chooses a view; postbacks keep whatever view the controls already
        // hold.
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
                        bind();
                        break;
                    case "add":
                        MultiView1.ActiveViewIndex = 1;
                        break;
                    case "edit":
                        MultiView1.ActiveViewIndex = 1;
                        showinfo();
                        break;
                    // tj flips the flag of the row named by idd and then lists the rows, so the
                    // change shows at once.
                    case "tj":
                        MultiView1.ActiveViewIndex = 0;
                        gettj();
                        bind();
                        break;
                    default:
                        break;
                }
                
            }
            else
            {
                MultiView1.ActiveViewIndex = 0;
                bind();
            }

        }

    }
    /// <summary>
    /// Puts the form into edit mode: the changed SaveType text makes BtnUp_Click update rather than
    /// insert, and EditId keeps the id for that save. Rows[0] throws when no row has that id.
    /// </summary>
    public void showinfo()
    {
        string strSql = "";
        string id = "";
        if (Request.QueryString["idd"] != null)
        {
            SaveType.Text = "编辑";
            BtnUp.Text = "编辑图片新闻";
            id = Request.QueryString["idd"].ToString();
            EditId.Value = id;
            strSql = "select * from index_pic where id=" + SqlId(id);
            System.Data.DataRow dr = xgl.databind(strSql).Tables[0].Rows[0];
            tbltitle.Text = dr["title"].ToString();
            tblcontent.Value = dr["content"].ToString();
           
        }
    }
    /// <summary>
    /// tjj holds the current value: "1" sets the column to 0 and anything else sets it to 1. The
    /// tjj parameter must be present whenever idd is, or ToString throws.
    /// </summary>
    public void gettj()
    {
        string strSql = "";
        string id = "";
        string tj = "";
        if (Request.QueryString["idd"] != null)
        {
            id = Request.QueryString["idd"].ToString();
            tj = Request.QueryString["tjj"].ToString();
            if (tj == "1")
            {
                strSql = "update index_pic set tj=0 where  id=" + SqlId(id);
            }
            else
            {
                strSql = "update index_pic set tj=1 where  id=" + SqlId(id);
            }
            xgl.executeData(strSql);
        }
    }
    /// <summary>
    /// Runs the full query once to count the rows, then fetches only the current page.
    /// CurrentPageIndex starts at 1, so page 3 with PageSize 10 gives startIndex 20.
    /// </summary>
    private void bind()
    {
        string strSql = "select * from index_pic order by id desc";
        System.Data.DataSet ds = xgl.databind(strSql);
        pager.RecordCount = ds.Tables[0].Rows.Count;
        if (pager.RecordCount > 0)
        {
            int startIndex = pager.PageSize * (pager.CurrentPageIndex - 1);
            int size = pager.PageSize;
            string tablename = "info";
            GridView1.DataSource = xgl.databind_page(strSql, startIndex, size, tablename).Tables[tablename];
            GridView1.DataKeyNames = new string[] { "id" };
            GridView1.DataBind();
        }
        else
        {
            // With no rows, the empty set is still bound so the grid renders its empty state.
            GridView1.DataSource = ds;
            GridView1.DataKeyNames = new string[] { "id" };
            GridView1.DataBind();
        }   
        pager.CustomInfoText = " 共有记录<font color=\"red\"><b>" + pager.RecordCount.ToString() + "</b></font>条";
        pager.CustomInfoText += " 第<font color=\"red\"><b>" + pager.CurrentPageIndex.ToString() + "</b></font>/";
        pager.CustomInfoText += " <font color=\"red\"><b>" + pager.PageCount.ToString() + "</b></font>页";

    }

    /// <summary>
    /// The new index must be stored before bind runs, because bind reads it to compute the offset.
    /// </summary>
    protected void pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        pager.CurrentPageIndex = e.NewPageIndex;
        bind();
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The key value goes into both statements as it stands. Rows[0] throws if the row no
        // longer exists, and in that case nothing is deleted.
        string id = GridView1.DataKeys[e.RowIndex].Value.ToString();
        string sql = "select * from index_pic where id="+id;
        System.Data.DataSet ds = xgl.databind(sql);
        string attpath = ds.Tables[0].Rows[0]["pic"].ToString();
        sql = "delete from index_pic where id=" + id;

        xgl.executeData(sql);
        string msg = "幻灯片删除成功!";
        bind();
        Inc.MsgBox(msg);
    }
    /// <summary>
    /// The checkbox maps tj to "1" or "0". An upload is renamed to the current time to the second,
    /// followed by its lower-cased extension, for example a 14-digit stamp plus .jpg. Only jpg,
    /// bmp, gif and jpeg are accepted, and any other type returns before any SQL runs.
    /// </summary>
    protected void BtnUp_Click(object sender, EventArgs e)
    {
        string id=EditId.Value;
        string strsql = "";
        string fileName = "";
        string newFileName = "";
        string fileType = "";
        string tj = "0";
        if (CheckBox1.Checked == true)
        {
            tj = "1";
        }
        // The literal must match the text the form shows in add mode; showinfo replaces it when
        // editing.
        if (SaveType.Text == "添加")
        //增加
        {
            //首先进性文件的保存
            if (FileUpload1.PostedFile.FileName != "")
            {
                fileName = FileUpload1.PostedFile.FileName;
                // Keeps only the part after the last backslash, because some browsers send the
                // whole client path. When there is no backslash, -1 + 1 = 0 keeps the whole name.
                newFileName = fileName.Substring(fileName.LastIndexOf("\\") + 1);
                // A name with no dot makes the whole name the type, so it usually fails the type
                // check.
                fileType = newFileName.Substring(newFileName.LastIndexOf(".") + 1).ToLower();
                newFileName = DateTime.Now.ToString("yyyyMMddHHmmss") + "." + fileType;
                if (fileType == "jpg" || fileType == "bmp" || fileType == "gif" || fileType == "jpeg")
                {
                    FileUpload1.PostedFile.SaveAs(Server.MapPath("../Uploads/magic") + "\\" + newFileName);
                }
                else
                {
                    Inc.MsgBox("您选择的图片格式受限！");
                    return;
                }
            }
            // When no file was chosen, newFileName stays empty and pic is stored as the bare
            // folder path. The lm value is always '39'.
            strsql = "insert into index_pic (lm,pic,title,content,tj) values ('39','Uploads/magic/" + SqlText(newFileName) + "','" + SqlText(tbltitle.Text) + "','" + SqlText(tblcontent.Value) + "','" + tj + "')";

            xgl.executeData(strsql);
            Inc.MsgBox2("图片上传成功！", "?action=list");
        } else { 
                //说明需要对图片进行修改
                    if (FileUpload1.PostedFile.FileName != "")
                {
                    // On edit, a new file replaces pic along with the text fields.
                    fileName = FileUpload1.PostedFile.FileName;
                    newFileName = fileName.Substring(fileName.LastIndexOf("\\") + 1);
                    fileType = newFileName.Substring(newFileName.LastIndexOf(".") + 1).ToLower();
                    newFileName = DateTime.Now.ToString("yyyyMMddHHmmss") + "." + fileType;
                    if (fileType == "jpg" || fileType == "bmp" || fileType == "gif" || fileType == "jpeg")
                    {
                        FileUpload1.PostedFile.SaveAs(Server.MapPath("../Uploads/magic") + "\\" + newFileName);
                    }
                    else
                    {
                        Inc.MsgBox("您选择的图片格式受限！");
                        return;
                    }
                       strsql = "select * from index_pic where id=" + SqlId(id);
                    System.Data.DataSet ds = xgl.databind(strsql);
                    string attpath = ds.Tables[0].Rows[0]["pic"].ToString();
                    strsql = "update index_pic set pic='Uploads/magic/" + SqlText(newFileName) + "',title='" + SqlText(tbltitle.Text) + "',content='" + SqlText(tblcontent.Value) + "',tj='" + tj + "' where id=" + SqlId(EditId.Value);
                    
                }else
                {
                    // Without a new file, the stored pic is left unchanged.
                    strsql = "update index_pic set title='" + SqlText(tbltitle.Text) + "',content='" + SqlText(tblcontent.Value) + "',tj='" + tj + "' where id=" + SqlId(EditId.Value);
                }
            xgl.executeData(strsql);
            Inc.MsgBox2("幻灯片更新成功！", "?action=list");
        }
        }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows have RowIndex -1, so only data rows get the hover colour. The old
        // colour is kept in the page-global currentcolor.
        if (e.Row.RowIndex >= 0)
        {
            e.Row.Attributes.Add("onMouseOver", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#f8f8cc'");
            e.Row.Attributes.Add("onMouseOut", "this.style.backgroundColor=currentcolor");
        }   
    }
    
}
