/*
 * Shows the company introduction from the company row with id 1 after calling Inc.isdaoqi, loading
 * it only on the first request.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class about : System.Web.UI.Page
{
    private OleDbClass xgl = new OleDbClass();
    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.isdaoqi();
        if (!IsPostBack)
        {
            showinfo();
        } 

    }
    public void showinfo()
    {
        string strSql = "select * from company where id=1";
        DataSet ds = xgl.databind(strSql);
        // Rows[0] throws if no row with id 1 exists.
        lblintroduce.Text = ds.Tables[0].Rows[0]["introduce"].ToString();
    }
}
