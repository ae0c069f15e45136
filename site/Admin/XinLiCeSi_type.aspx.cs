/*
 * Admin page that lists, adds, renames and deletes the rows of table lm whose lm column is 'news',
 * paging the grid with the pager control. HiddenField1 carries the row id between postbacks:
 * Page_Load fills it (and tbltype) when an idd query value is present, and Submit1 updates that
 * row when it holds an id or inserts a new one when it is empty. Every change and page switch ends
 * by calling Bind to rebuild the grid.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Admin_XinLiCeSi_type : System.Web.UI.Page
{
    public string sortid;
    public string sortname;
    private OleDbClass xgl = new OleDbClass();

    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();
        if (!IsPostBack)
        {
            string id = "";
            if (Request.QueryString["idd"] != null)
            {
                // Parsing and re-stringing forces idd to be an integer; a non-numeric value throws
                // here, and Rows[0] throws if no row has that id.
                id = int.Parse(Request.QueryString["idd"].ToString()).ToString();
                HiddenField1.Value = id;
                string sql = "select * from lm where id=" + id;
                DataSet ds = xgl.databind(sql);
                tbltype.Text = ds.Tables[0].Rows[0]["type"].ToString();
                Submit1.Value = "修改类别";
            }
            Bind();
        }
    }

    public void Bind()
    {
        string sql = "select * from lm where lm='news'";
        DataSet ds = xgl.databind(sql);
        // The full query runs once only to count rows; the visible page is fetched separately
        // below.
        pager.RecordCount = ds.Tables[0].Rows.Count;
        if (pager.RecordCount > 0)
        {
            // Zero-based row offset: page 3 with PageSize 10 gives start 20.
            int start = pager.PageSize * (pager.CurrentPageIndex - 1);
            int size = pager.PageSize;
            string tableName = "info";
            GridView1.DataSource = xgl.databind_page(sql, start, size, tableName).Tables[tableName];
            GridView1.DataKeyNames = new string[] { "ID" };
            GridView1.DataBind();
        }
        else
        {
            GridView1.DataSource = ds;
            GridView1.DataKeyNames = new string[] { "ID" };
            GridView1.DataBind();
        }
        // Built after RecordCount is set so PageCount matches the current total.
        pager.CustomInfoText = " 共有记录<font color=\"red\"><b>" + pager.RecordCount.ToString() + "</b></font>条";
        pager.CustomInfoText += " 第<font color=\"red\"><b>" + pager.CurrentPageIndex.ToString() + "</b></font>/";
        pager.CustomInfoText += " <font color=\"red\"><b>" + pager.PageCount.ToString() + "</b></font>页";
    }

    protected void pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        // Set before Bind, which reads CurrentPageIndex to compute the offset.
        pager.CurrentPageIndex = e.NewPageIndex;
        Bind();
    }

    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string id = GridView1.DataKeys[e.RowIndex].Values[0].ToString();
        string sql = "Delete from [lm] where id=" + id;
        xgl.executeData(sql);
        Inc.MsgBox("删除类别成功！");
        Bind();
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows have RowIndex -1 and get no hover script.
        if (e.Row.RowIndex >= 0)
        {
            e.Row.Attributes.Add("onMouseOver", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#f8f8cc'");
            e.Row.Attributes.Add("onMouseOut", "this.style.backgroundColor=currentcolor");
        }
    }

    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        string id = HiddenField1.Value;
        string sql = "";
        if (id != "")
        {
            // Doubling single quotes keeps the text inside the SQL string literal.
            sql = "update lm set type='" + tbltype.Text.Trim().Replace("'", "''") + "' where id=" + int.Parse(id);
            xgl.executeData(sql);
            // Cleared so the next submit inserts instead of updating again.
            HiddenField1.Value = "";
            tbltype.Text = "";
            Inc.MsgBox("修改类别成功！");
        }
        else
        {
            sql = "insert into lm (type,lm) values('" + tbltype.Text.Trim().Replace("'", "''") + "','news')";
            xgl.executeData(sql);
            Inc.MsgBox("添加类别成功！");
        }
        Bind();
    }
}
