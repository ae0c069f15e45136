/*
 * Serves an admin page for news rows: a filtered, paged list with single-row and bulk delete, plus
 * a form view that loads an existing row for editing. Button1 stores the search criteria in
 * ViewState under "title" and "type", so Bind applies them again on every page change and delete
 * until they are cleared. bindtype fills both the search dropdown and the form dropdown from one
 * query of news categories in lm. Bind counts the full filtered result and then asks the helper
 * for only the current page's rows.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_NewsList : System.Web.UI.Page
{
    OleDbClass xgl = new OleDbClass();
    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();
        if (!IsPostBack)
        {
            // Runs before the switch so that the list view's search dropdown is filled on every
            // first load; add and edit bind it again, which replaces the items before the
            // placeholder is inserted.
            bindtype();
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
                        bindtype();
                        break;
                    case "edit":
                        MultiView1.ActiveViewIndex = 1;
                        bindtype();
                        showinfo();
                        break;
                    // An unknown action falls back to the list.
                    default:
                        MultiView1.ActiveViewIndex = 0;
                        Bind();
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

    
    private void bindtype()
    {

        string sql = "select * from lm where lm='news'";
        DataSet ds = xgl.databind(sql);
        ddltype_s.DataSource = ds;
        ddltype_s.DataTextField = "type";
        ddltype_s.DataValueField = "id";
        ddltype_s.DataBind();
        ddltype_s.Items.Insert(0, new ListItem("--请选择栏目--", "0"));

        ddltype.DataSource = ds;
        ddltype.DataTextField = "type";
        ddltype.DataValueField = "id";
        ddltype.DataBind();
        // Both placeholders carry the value "0", which Button1_Click treats as no category filter.
        ddltype.Items.Insert(0, new ListItem("--+请选择栏目+--", "0"));

    }
   
    public void showinfo()
    {
        string idd = "";

        // Without idd the form stays empty, as in add mode.
        if (Request.QueryString["idd"] != null)
        {
            idd = Request.QueryString["idd"].ToString();
            EditId.Value = idd;

            SaveType.Text = "编辑";
            Save.Value = "编辑信息";
            int nId;
            // A value that is not a number leaves nId at 0.
            int.TryParse(idd, out nId);
            string sql = "select * from news where id=" + nId;
            DataRow dr = xgl.databind(sql).Tables[0].Rows[0];

            ddltype.SelectedValue = dr["typeid"].ToString();
            tbltitle.Text = dr["title"].ToString();
            tblcontent.Value = dr["content"].ToString();
          
        }
    }

    public void Bind()
    {
        // "where 1=1" lets each optional filter be appended with a leading "and". The inner join
        // drops news whose typeid has no matching lm row.
        string sql = "select a.*,b.type as typename  from news a inner join lm b on a.typeid=b.id where 1=1";
     

        if (this.ViewState["title"] != null)
        {
            // Single quotes are doubled so that a title such as O'Neil becomes O''Neil inside the
            // quoted literal.
            sql += " and a.title like '%" + this.ViewState["title"].ToString().Replace("'", "''") + "%'";
        }
        if (this.ViewState["type"] != null)
        {
            sql += " and a.typeid=" + this.ViewState["type"].ToString();
        }

        sql += " order by a.typeid,a.id";
        DataSet ds = xgl.databind(sql);
        pager.RecordCount = ds.Tables[0].Rows.Count;

        // When nothing matches, the grid is bound to the empty set so that earlier rows disappear.
        if (pager.RecordCount > 0)
        {
            int startIndex, size;
            string tablename;
            // Page 2 with a PageSize of 15 gives a start index of 15.
            startIndex = pager.PageSize * (pager.CurrentPageIndex - 1);
            size = pager.PageSize;
            tablename = "info";
            GridView1.DataSource = xgl.databind_page(sql, startIndex, size, tablename).Tables[tablename];
        }
        else
        {
            GridView1.DataSource = ds;
        }
        // The ID key is read by RowDeleting and by SelectedID.
        GridView1.DataKeyNames = new string[] { "ID" };
        GridView1.DataBind();
        pager.CustomInfoText = " 共有记录<font color=\"red\"><b>" + pager.RecordCount.ToString() + "</b></font>条";
        pager.CustomInfoText += " 第<font color=\"red\"><b>" + pager.CurrentPageIndex.ToString() + "</b></font>/";
        pager.CustomInfoText += " <font color=\"red\"><b>" + pager.PageCount.ToString() + "</b></font>页";        
    }

    protected void pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        pager.CurrentPageIndex = e.NewPageIndex;
        Bind();
    }

    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // e.RowIndex is the row's position on the current page, which lines up with DataKeys for
        // the rows bound now.
        string id = GridView1.DataKeys[e.RowIndex].Values[0].ToString();
        string sql = "Delete from [news] where id=" + id;
        xgl.executeData(sql);
        Bind();
    }


    protected void Button1_Click(object sender, EventArgs e)
    {
        string tbl_key = tblkey.Text.Trim();
        string tbl_type = ddltype_s.SelectedValue;
        // A blank keyword or the "0" placeholder clears that filter, so the keyword "sale" with
        // category 0 filters by title only.
        if (tbl_key != "")
        {
            this.ViewState["title"] = tbl_key;
        }
        else
        {
            this.ViewState["title"] = null;
        }
        if (tbl_type != "0")
        {
            this.ViewState["type"] = tbl_type;
        }
        else
        {
            this.ViewState["type"] = null;
        }

        // Rebinds with the new filters and shows the list view.
        Bind();
        MultiView1.ActiveViewIndex = 0;
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowIndex >= 0)
        {
            e.Row.Attributes.Add("onMouseOver", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#f8f8cc'");
            e.Row.Attributes.Add("onMouseOut", "this.style.backgroundColor=currentcolor");
        }
    }

    protected void Button1_ServerClick(object sender, EventArgs e)
    {
        Response.Redirect("shiyong.aspx");
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        string id = SelectedID();
        if (id != "")
        {
            // Selected ids joined as "3,7,12" produce "delete from news where id in (3,7,12)".
            string sql = "delete from news where id in (" + id + ")";
            xgl.executeData(sql);
            Inc.MsgBox2("删除成功！", "Admin-NewsList.aspx");
        }
        else
        {
            Inc.MsgBox("请选择要删除的数据!");
        }
    }

    private string SelectedID()
    {
        string id = "";
        // Walks only the rows of the current page; index i of each chkExport row matches
        // DataKeys[i].
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            CheckBox cbk = (CheckBox)GridView1.Rows[i].FindControl("chkExport");
            if (cbk.Checked)
            {
                id = id + "" + GridView1.DataKeys[i].Value + ",";
            }
        }
        if (id.Length > 0)
        {
            // Removes the trailing comma, so "3,7," becomes "3,7".
            id = id.Substring(0, id.LastIndexOf(","));
        }
        return id;
    }
}
