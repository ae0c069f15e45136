/*
 * Shows one news row to a logged-in administrator, then adds one to that row's hit count. The id
 * comes from the idd query value or, when idd is absent, from Session["nid"], so later requests
 * keep showing the last chosen row. If no row matches, the page writes an alert script and ends
 * the response before any label is filled.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_news_show : System.Web.UI.Page
{
    OleDbClass xgl = new OleDbClass();
    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();
        String sID = "";
        //关卡：检验传递参数的有效性
        if (Request.QueryString["idd"] != null)
        {
            sID = Request.QueryString["idd"].ToString();
            Session["nid"] = sID;
        }
        int nID;
        // A missing session value converts to an empty string and a non-numeric idd such as "abc"
        // cannot be parsed, so TryParse fails in both cases and nID stays 0.
        int.TryParse(Convert.ToString(Session["nid"]), out nID);
        String strSql = "select * from news where id=" + nID + "";
        DataSet ds = xgl.databind(strSql);
        if (ds.Tables[0].Rows.Count == 0)
        {
            Response.Write("<script>alert('请选择数据');history.back(1);</script>"); Response.End();
        }
        lbltitle.Text = ds.Tables[0].Rows[0]["title"].ToString();
        lblauthor.Text = ds.Tables[0].Rows[0]["author"].ToString();
        lblsubtime.Text = ds.Tables[0].Rows[0]["subtime"].ToString();
        lblhit.Text = ds.Tables[0].Rows[0]["hits"].ToString();
        lblcontent.Text = ds.Tables[0].Rows[0]["content"].ToString();
        // The update runs after the labels are filled, so a stored 4 is shown as 4 and saved as 5.
        strSql = "update news set hits=hits+1 where id=" + nID + "";
        xgl.executeData(strSql);
    }
}
