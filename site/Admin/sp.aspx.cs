/*
 * Manages video records in the Voice table: view 0 lists them, optionally filtered by tid, and
 * view 1 is a form used for both adding and editing. Editbind marks the form for editing by
 * changing SaveType's text and storing the id in EditId. On postback, Button1_Click reads both
 * back to choose between insert and update. Up saves a posted file under a timestamp name in
 * uploads/sp, and its result, either that name or a message, is put into tblfilename for the save.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Admin_sp : System.Web.UI.Page
{
    private OleDbClass xgl = new OleDbClass();

    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();
        MaintainScrollPositionOnPostBack = true;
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
                    case "add":
                        MultiView1.ActiveViewIndex = 1;
                        break;
                    case "edit":
                        MultiView1.ActiveViewIndex = 1;
                        Editbind();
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

    protected void Editbind()
    {
        string id = "";
        if (Request.QueryString["idd"] != null)
        {
            // int.Parse throws on non-numeric idd before the id is used in SQL or kept in EditId.
            id = int.Parse(Request.QueryString["idd"].ToString()).ToString();
            SaveType.Text = "编辑";
            Save.Text = "编辑视频文件";
            EditId.Value = id;
            string sql = "select * from Voice where id=" + id;
            DataRow row = xgl.databind(sql).Tables[0].Rows[0];
            tblname.Text = row["Title"].ToString();
            tblfilename.Text = row["filename"].ToString();
            tblcontent.Text = row["introduce"].ToString();
            // The stored indexshow value must match one of rblisshow's items.
            rblisshow.SelectedValue = row["indexshow"].ToString();
        }
    }

    public void Bind()
    {
        string typeId = "";
        if (Request.QueryString["tid"] != null)
        {
            typeId = Request.QueryString["tid"].ToString();
        }
        // "0=0" is always true, so the optional filter can be appended with "and".
        string sql = "select  *  from Voice where 0=0  ";
        if (typeId != "")
        {
            sql = sql + " and typeid=" + int.Parse(typeId);
        }
        DataTable dt = xgl.databind(sql).Tables[0];
        GridView1.DataSource = dt;
        GridView1.DataBind();
    }

    protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
    {
        GridView1.EditIndex = e.NewEditIndex;
        Bind();
    }

    protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridView1.EditIndex = -1;
        Bind();
    }

    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int rowIndex = e.RowIndex;
        string id = GridView1.DataKeys[rowIndex].Values[0].ToString();
        string sql = "delete from Voice where id=" + id;
        xgl.executeData(sql);
        Bind();
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowIndex >= 0)
        {
            e.Row.Attributes.Add("onMouseOver", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#f8f8cc'");
            e.Row.Attributes.Add("onMouseOut", "this.style.backgroundColor=currentcolor");
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        string sql = "";
        // Doubling single quotes keeps the entered text inside the quoted SQL literals.
        string title = tblname.Text.Replace("'", "''");
        string fileName = tblfilename.Text.Replace("'", "''");
        string introduce = tblcontent.Text.Replace("'", "''");
        string indexShow = rblisshow.SelectedValue.Replace("'", "''");
        // When the saved record is to be shown, every row's flag is cleared first, so after this
        // save only this record has indexshow set by the form.
        if (indexShow == "1")
        {
            sql = "update Voice set indexshow=0";
            xgl.executeData(sql);
        }
        // SaveType keeps the add text unless Editbind changed it; any other text falls through to
        // an update of the row whose id is in EditId.
        if (SaveType.Text == "添加")
        {
            sql = "insert into Voice(title,filename,introduce,indexshow)values('" + title + "','" + fileName + "','" + introduce + "','" + indexShow + "')";
            xgl.executeData(sql);
            Inc.MsgBox2("添加视频文件成功!", "?action=list");
            return;
        }
        // int.Parse throws if EditId does not hold a number.
        sql = "update Voice set title='" + title + "',filename='" + fileName + "',introduce='" + introduce + "',indexshow='" + indexShow + "' where id=" + int.Parse(EditId.Value);
        xgl.executeData(sql);
        Inc.MsgBox2("修改视频文件成功!", "?action=list");
    }

    protected void Button1_Click1(object sender, EventArgs e)
    {
        string result = Up(File1);
        tblfilename.Text = result;
    }

    public string Up(HtmlInputFile File1)
    {
        // A zero length covers both an empty upload and no file being chosen.
        if (File1.PostedFile.ContentLength.ToString() == "0")
        {
            return "上传失败或指定的文件不存在";
        }
        string fileExt = Path.GetExtension(File1.PostedFile.FileName).ToLowerInvariant();
        // Files with these extensions are refused; any other extension is kept as posted.
        if (fileExt == ".aspx" || fileExt == ".ashx" || fileExt == ".asmx" || fileExt == ".rem" || fileExt == ".soap")
        {
            return "限制上传！";
        }
        // The name is the current time in yyyyMMddHHmmss form plus the original extension.
        string name = DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(File1.PostedFile.FileName);
        if (!Directory.Exists(Server.MapPath("../uploads/sp/")))
        {
            Directory.CreateDirectory(Server.MapPath("../uploads/sp/"));
        }
        // Integer division truncates to whole kilobytes: 10,485,760 bytes gives 10240 and passes,
        // while 10,486,784 gives 10241 and is refused. The folder is created before this check.
        if (File1.PostedFile.ContentLength / 1024 > 10240)
        {
            return "您的文件过大，不能上传！";
        }
        DirectoryInfo folder = new DirectoryInfo(HttpContext.Current.Server.MapPath("../uploads/sp/"));
        // The folder is resolved again from the same relative path, this time through HttpContext.
        File1.PostedFile.SaveAs(Path.Combine(folder.FullName, name));
        return name;
    }
}
