/*
 * Shows the contactus text of the company row with id 1, loaded on the first request, and titles
 * the page from the webtite setting; this page does not call Inc.isdaoqi.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class contact : System.Web.UI.Page
{
    private OleDbClass xgl = new OleDbClass();
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing webtite key makes ToString throw here.
        Title = ConfigurationManager.AppSettings["webtite"].ToString() + "--联系我们";
        if (!IsPostBack)
        {
            showinfo();
        } 

    }
    public void showinfo()
    {
        string strSql = "select * from company where id=1";
        DataSet ds = xgl.databind(strSql);
        lblintroduce.Text = ds.Tables[0].Rows[0]["contactus"].ToString();
    }
}
