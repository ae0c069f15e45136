/*
 * Shows one GuestBook entry, picked by the ShowID request parameter, and saves an admin's reply to
 * it. Admin login is checked on every request. Bind fills MyGridView only on first load, and the
 * reply button updates the row, then redirects to GuestBook.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Reply : System.Web.UI.Page 
{
    OleDbClass xgl = new OleDbClass();
    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();
        if (!IsPostBack)
        {
            Bind();
        }
    }
    protected void Bind()
    {
        int nID = -1;
        //检验字符串是否为数字格式
        if (!int.TryParse(Request.Params["ShowID"].ToString(), out nID))
        {
            // A non-numeric ShowID leaves the grid unbound and empty.
            return;
        }
        String strSql = "SELECT * FROM GuestBook WHERE ID=" + nID;
        DataSet ds = xgl.databind(strSql);

        MyGridView.DataSource = ds;
        MyGridView.DataBind();
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        int nID = -1;
        //检验字符串是否为数字格式
        if (!int.TryParse(Request.Params["ShowID"].ToString(), out nID))
        {
            return;
        }
        // Empty reply text is ignored, and the page stays without redirecting.
        if (txtReply.Text.Length < 1)
        {
            return;
        }

        Addreply(nID, txtReply.Text.ToString());
        Response.Redirect("GuestBook.aspx");

    }

    private void Addreply(int nID, string sWords)
    {
        String sql;
        // Single quotes are doubled so the reply stays inside the SQL string literal, e.g. it's
        // becomes it''s.
        sql = "UPDATE GuestBook SET Reply='" + sWords.Replace("'", "''") + "',ReplyID=1,Replytime=now() WHERE ID=" + nID +"";
        xgl.executeData(sql);
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("GuestBook.aspx");
    }
}
