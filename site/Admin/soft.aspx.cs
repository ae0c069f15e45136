/*
 * Admin list and form for the soft table. The action query string picks either a paged list,
 * left-joined to lm for category names, or the form. For add and edit, the form's category list is
 * filled from the lm rows where lm='soft', and edit also loads the row and keeps its id in EditId.
 * Save_Click inserts when EditId is empty and updates otherwise, then clears the form and returns
 * to the list. Two upload buttons store a file under uploads/down and place Up's result in
 * TextBox3 (pic) or TextBox4 (filename).
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;

public partial class Admin_soft : System.Web.UI.Page
{

    /// <summary>
    /// One data-access object shared by every query on this page.
    /// </summary>
    OleDbClass xgl = new OleDbClass();

    /// <summary>
    /// Makes text fit inside a single-quoted SQL literal by doubling its quotes; null becomes
    /// empty.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Non-numeric or missing ids become "0", so the statement matches no row instead of carrying
    /// extra SQL.
    /// </summary>
    private static string SqlId(string value)
    {
        int number;
        return int.TryParse(value, out number) ? number.ToString() : "0";
    }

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
                    case "add":
                        // ddlbind must run before showinfo, because showinfo sets
                        // ddltype.SelectedValue and that needs the items to be loaded.
                        ddlbind();
                        MultiView1.ActiveViewIndex = 1;
                        break;
                    case "edit":
                        MultiView1.ActiveViewIndex = 1;
                        ddlbind();
                        showinfo();
                        break;
                    case "list":
                        MultiView1.ActiveViewIndex = 0;
                        Bind();
                        break;
                    default:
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
    public void ddlbind()
    {
        string strSql = "select * from lm where lm='soft' order by id";
        System.Data.DataSet ds = xgl.databind(strSql);
        ddltype.DataSource = ds;
        ddltype.DataTextField = "type";
        ddltype.DataValueField = "id";
        ddltype.DataBind();
        // The placeholder with value "0" is listed first; saving without choosing a category
        // stores typeid '0'.
        ddltype.Items.Insert(0, new ListItem("--请选择类别--", "0"));
    }
    /// <summary>
    /// Rows[0] throws when idd matches no row. Each SelectedValue must exist among its list's
    /// items.
    /// </summary>
    public void showinfo()
    {
        string strSql = "";
        string id = "";
        if (Request.QueryString["idd"] != null)
        {
            id = Request.QueryString["idd"].ToString();
            EditId.Value = id;
            SaveType.Text = "编辑";
            Save.Text = "编辑";
            strSql = "select * from soft where id=" + SqlId(id);
            System.Data.DataSet ds = xgl.databind(strSql);
            System.Data.DataRow dr = ds.Tables[0].Rows[0];
            tblname.Text = dr["softname"].ToString();
            ddlyuyan.SelectedValue = dr["language"].ToString();
            ddltype.SelectedValue = dr["typeid"].ToString();
            ddlsouquan.SelectedValue = dr["souquan"].ToString();
            string huanjing=dr["huanjing"].ToString();
            // An item is ticked when its value appears anywhere in the stored comma-separated
            // text, so a value that is part of another value also counts.
            for(int i=0; i<=cblhuanjing.Items.Count-1; i++){
               if( huanjing.IndexOf(cblhuanjing.Items[i].Value)>-1){
                   cblhuanjing.Items[i].Selected=true;
               }
            }
            tblintroduce.Text=dr["introduce"].ToString();
            string tj=dr["tj"].ToString();
            // Only "1" ticks the checkbox; any other stored value leaves it as it was.
            if(tj=="1"){
                Elite.Checked=true;
            }
            string sh=dr["sh"].ToString();
            if(sh=="1"){
                Pass.Checked=true;
            }
            TextBox1.Text=dr["address1"].ToString();
            TextBox2.Text=dr["address2"].ToString();
            TextBox3.Text=dr["pic"].ToString();
            TextBox4.Text=dr["filename"].ToString();
            

        }
    }
    public void Bind()
    {
        // The left join keeps software whose typeid has no lm row, with an empty type.
        string strSql = "select a.*,b.type from soft a left join lm b on a.typeid=b.id order by a.typeid ";
        System.Data.DataSet ds = xgl.databind(strSql);
        if (ds.Tables[0].Rows.Count > 0)
        {
            pager.RecordCount = ds.Tables[0].Rows.Count;
            // The offset is PageSize × (page − 1); with PageSize 20, page 2 starts at row 20.
            ds = xgl.databind_page(strSql, pager.PageSize * (pager.CurrentPageIndex - 1), pager.PageSize, "zhongbiao");
            GridView1.DataSource = ds;
            GridView1.DataBind();
            pager.CustomInfoText = " 共有记录<font color=\"red\"><b>" + pager.RecordCount.ToString() + "</b></font>条&nbsp;&nbsp;";
            pager.CustomInfoText += " 第<font color=\"red\"><b>" + pager.CurrentPageIndex.ToString() + "</b></font>/";
            pager.CustomInfoText += " <font color=\"red\"><b>" + pager.PageCount.ToString() + "</b></font>页&nbsp;&nbsp;";
        }
        else
        {
            // With no rows, RecordCount and the info text are left untouched and an empty set is
            // bound.
            GridView1.DataSource = ds;
            GridView1.DataBind();
        }

    }
    protected void pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        pager.CurrentPageIndex = e.NewPageIndex;
        Bind();
    }
    protected void Save_Click(object sender, EventArgs e)
    {
        string softname=tblname.Text.Trim();
        string language=ddlyuyan.SelectedValue;
        string typeid=ddltype.SelectedValue;
        string souquan = ddlsouquan.SelectedValue;
        string huanjing="";
        // Joins the ticked values with commas; ticking A and C builds "A,C,", and the trailing
        // comma is then cut to give "A,C".
        for(int i=0; i<=cblhuanjing.Items.Count-1; i++){
            if(cblhuanjing.Items[i].Selected){
                huanjing=huanjing+cblhuanjing.Items[i].Value+",";
            }
        }
        if(huanjing.Length>0){
            huanjing=huanjing.Substring(0,huanjing.LastIndexOf(","));
        }
        // An empty picture box stores nopic.gif.
        string pic="nopic.gif";
        if(TextBox3.Text.Trim()!=""){
            pic=TextBox3.Text.Trim();
        }
        string introduce=tblintroduce.Text.Trim();
        string tj="0";
        if(Elite.Checked){
            tj="1";
        }
        string sh="0";
        if(Pass.Checked){
            sh="1";
        }
        string filename=TextBox4.Text.Trim();
        string strsql="";
        // An empty EditId means a new record. After an update EditId is cleared, so the next save
        // inserts.
        if (EditId.Value == "")
        {                  
                // tj and sh can only be "0" or "1", so they are not escaped.
                strsql = "Insert into soft(softname,[language],typeid,souquan,huanjing,pic,introduce,tj,sh,filename,address1,address2) values('" + SqlText(softname) + "','" + SqlText(language) + "','" + SqlText(typeid) + "','" + SqlText(souquan) + "','" + SqlText(huanjing) + "','" + SqlText(pic) + "','" + SqlText(introduce) + "','" + tj + "','" + sh + "','" + SqlText(filename) + "','" + SqlText(TextBox1.Text) + "','" + SqlText(TextBox2.Text) + "')";
                xgl.executeData(strsql);
            Inc.MsgBox("添加成功！");
        }else{
           strsql = "update soft set softname='" + SqlText(softname) + "',[language]='" + SqlText(language) + "',typeid='" + SqlText(typeid) + "',souquan='" + SqlText(souquan) + "',huanjing='" + SqlText(huanjing) + "',pic='" + SqlText(pic) + "',introduce='" + SqlText(introduce) + "',tj='" + tj + "',sh='" + sh + "',filename='" + SqlText(filename) + "',address1='" + SqlText(TextBox1.Text) + "',address2='" + SqlText(TextBox2.Text) + "' where id=" + SqlId(EditId.Value) + "";
                xgl.executeData(strsql);
                EditId.Value = "";
                Inc.MsgBox("编辑成功！");
        }
        // Clears the form so the next add starts blank.
        tblname.Text = "";
        tblintroduce.Text = "";
        ddlyuyan.SelectedIndex = 0;
        ddltype.SelectedIndex = 0;
        ddlsouquan.SelectedIndex = 0;
        TextBox1.Text = "";
        TextBox2.Text = "";
        TextBox3.Text = "";
        TextBox4.Text = "";
        for (int i = 0; i <= cblhuanjing.Items.Count - 1; i++)
        {
            cblhuanjing.Items[i].Selected = false;
        }
        MultiView1.ActiveViewIndex = 0;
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
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The cast requires the key to be an Int32, or it throws InvalidCastException.
        int id = (int)GridView1.DataKeys[e.RowIndex].Value;
        System.Web.HttpContext.Current.Response.Write(id);
        string sql = "DELETE FROM soft where id=" + id + "";
        xgl.executeData(sql);
        Bind();
    }
    /// <summary>
    /// 上传文件
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
  
        TextBox3.Text=Up(File2);

    }
    /// <summary>
    /// Returns either the saved file name or an error message as plain text. The caller puts both
    /// into the same textbox, so the two cannot be told apart afterwards.
    /// </summary>
    public string Up(System.Web.UI.HtmlControls.HtmlInputFile File1)
    {
        if (File1.PostedFile.ContentLength.ToString() == "0")
        {
            return "上传失败或指定的文件不存在";
        }
        // The extension is lower-cased before it is compared, so .ASPX is caught the same way as
        // .aspx.
        string fileExt = Path.GetExtension(File1.PostedFile.FileName).ToLowerInvariant();
        if (fileExt == ".aspx" || fileExt == ".ashx" || fileExt == ".asmx" || fileExt == ".rem" || fileExt == ".soap")
        {
            return "限制上传！";
        }
        // The stored name keeps the extension's original case. Two uploads in the same second get
        // the same name, and the later one overwrites the earlier.
        string filePath = DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(File1.PostedFile.FileName);
        if (!Directory.Exists(Server.MapPath("../uploads/down/")))
        {
            Directory.CreateDirectory(Server.MapPath("../uploads/down/"));
        }
        // Integer division sets the limit: 10,486,783 bytes / 1024 = 10240 and passes, while
        // 10,486,784 gives 10241 and is rejected.
        if (File1.PostedFile.ContentLength / 1024 > 10240)
        {
            return "您的文件过大，不能上传！";
        }
        File1.PostedFile.SaveAs(System.Web.HttpContext.Current.Server.MapPath("../uploads/down/") + filePath);
        return filePath;
    }
    protected void Button3_Click(object sender, EventArgs e)
    {        
        TextBox4.Text = Up(File1);   
    }
}
