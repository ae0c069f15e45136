/*
 * Public news detail page that shows one news row and then adds one to its hits. A sid query value
 * is parsed and stored in Session["nid"], and the row is always read through that session value,
 * so later requests without sid reuse it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.OleDb;
public partial class News_show : System.Web.UI.Page

{
    OleDbClass xgl = new OleDbClass();

    protected void Page_Load(object sender, EventArgs e)
    {
        string sid = "";
        if (Request.QueryString["sid"] != null)
        {
            int newsid;
            // TryParse turns a non-numeric sid into 0, and that 0 is stored, so bad input selects
            // id 0 instead of throwing.
            int.TryParse(Request.QueryString["sid"], out newsid);
            sid = newsid.ToString();
            Session["nid"] = sid;
        }
        // A missing session value converts to 0, so a first visit without sid takes the alert path
        // unless a row with id 0 exists.
        string sql = "select * from news where id=" + Convert.ToInt32(Session["nid"]);
        DataSet ds = xgl.databind(sql);
        if (ds.Tables[0].Rows.Count == 0)
        {
            Response.Write("<script>alert('请选择数据');history.back(1);</script>"); Response.End();
        }
        this.lbltitle.Text = ds.Tables[0].Rows[0]["title"].ToString();
        this.lblauthor.Text = ds.Tables[0].Rows[0]["author"].ToString();
        this.lblsubtime.Text = ds.Tables[0].Rows[0]["subtime"].ToString();
        this.lblhit.Text = ds.Tables[0].Rows[0]["hits"].ToString();
        this.lblcontent.Text = ds.Tables[0].Rows[0]["content"].ToString();
        // This runs after the labels are set, so the page shows the count from before this view.
        sql = "update news set hits=hits+1  where id=" + Session["nid"].ToString();
        xgl.executeData(sql);

    }
}
