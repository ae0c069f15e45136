/*
 * Shows guestbook entries newest first in MyGridView on an admin page, and handles the row
 * actions: reply, toggling the sh flag, deleting and paging. Each handler that changes data or the
 * page index ends by calling Bind, so the grid is rebuilt from a fresh query after every change.
 * On the first request Bind runs once, after Inc.IsAdminLogin has been called.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_GuestBook : System.Web.UI.Page
{
    OleDbClass xgl = new OleDbClass();

    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();
        // Only the first request binds here; on postbacks the event handlers rebind after making
        // their changes.
        if (!IsPostBack)
        {
            Bind();
        }
    }
    protected void Bind()
    {
        String strSql = "SELECT * FROM GuestBook ORDER BY id DESC";
        DataSet ds = xgl.databind(strSql);
        MyGridView.DataSource = ds;
        MyGridView.DataBind();
    }
    protected void MyGridView_RowCommand(object sender, GridViewCommandEventArgs e)
    {

        // CommandArgument carries the row id as text and is joined directly into the queries
        // below.
        String id = e.CommandArgument.ToString();
        if (e.CommandName == "reply")
        {
            // Redirect with the default endResponse ends the request at this point, so the reply
            // command never reaches the Bind call below.
            Response.Redirect("Reply.aspx?ShowID=" + id);
        }
        if (e.CommandName == "sh")
        {
            String strSql1 = "select sh from GuestBook where id=" + id;
            DataSet ds1 = xgl.databind(strSql1);
            // Rows[0] assumes a row with this id still exists; if it has been deleted, this line
            // throws.
            String sh = ds1.Tables[0].Rows[0][0].ToString();
            // The flag is read back as text and flipped: a stored 1 becomes 0, and anything else,
            // including 0 or an empty DBNull, becomes 1.
            if (sh == "1") {
                strSql1 = "update GuestBook set sh=0 where id=" + id;
            }else{
                strSql1 = "update GuestBook set sh=1 where id=" + id;
            }
            xgl.executeData(strSql1);

        }
        Bind();
    }
    private void DelLeavewords(int nID)
    {
        String strSql = "DELETE FROM GuestBook WHERE ID=" + nID;
        xgl.executeData(strSql);
    }
    protected void MyGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // DataKeys is indexed by the row's position on the current page and yields the record id;
        // Convert.ToInt32 throws if that key is not numeric.
        String IDs = MyGridView.DataKeys[e.RowIndex].Value.ToString();
        DelLeavewords(Convert.ToInt32(IDs));
        Bind();
    }
    protected void MyGridView_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        LinkButton Delbutton = (LinkButton)e.Row.FindControl("LinkButton2");
        //添加删除提示，当用户按下[删除]的时候提醒是否真的需要删除，用户的失误操作在这里 
        //将得到提示。如果用户按“确定”，那么记录将被删除；否则将取消删除操作 
        if (Delbutton != null)
        {
            Delbutton.Attributes.Add("onclick", "return confirm('你确定要删除所选择的留言吗？');");
        }
    }
    protected void MyGridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Setting PageIndex alone does not redraw the grid; Bind must rebind the data before the
        // new page is shown.
        MyGridView.PageIndex = e.NewPageIndex;
        Bind();
    }
}
