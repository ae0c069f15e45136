/*
 * Shows one download record picked by the "idd" query value, with its category name taken from lm
 * through a left join, and then adds one to that record's hit count. Page_Load does the work only
 * on the first request. If idd is absent it shows an alert and steps back in the browser history.
 * Bind fills the labels before it runs the update, so the hits shown are the count from before
 * this visit.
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

public partial class DownLoad_1 : System.Web.UI.Page

{
    OleDbClass xgl = new OleDbClass();

    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.isdaoqi();
        if (!IsPostBack)
        {
            if (Request.QueryString["idd"] != null)
            {
                Bind();
            }
            else
            {
                Response.Write("<script>alert('请选择数据');history.back(1);</script>"); Response.End();
            }
        }
    }

    private void Bind()
    {
        int softid;
        // TryParse leaves softid at 0 when idd is not an integer, so "abc" makes the query look up
        // id 0.
        int.TryParse(Request.QueryString["idd"], out softid);
        string id = softid.ToString();
        string strsql = "select  a.*,b.type as typename  from Soft a left join lm b on a.typeid=b.id  where a.id=" + id;
        DataTable dt = xgl.databind(strsql).Tables[0];
        // Response.End stops the request here, so Rows[0] below is read only when a row exists.
        if (dt.Rows.Count == 0)
        {
            Response.Write("<script>alert('请选择数据');history.back(1);</script>"); Response.End();
        }
        DataRow DR = dt.Rows[0];
        sname.Text = DR["softname"].ToString();
        
        // The image path uses the stored picture name with every "X" replaced by "D".
        IMG1.Src = "uploads/down/" + DR["pic"].ToString().Replace("X", "D");
        stype.Text = DR["typename"].ToString();
        shits.Text = DR["hits"].ToString();
        sbig.Text = DR["daxiao"].ToString();
        stime.Text = DR["idate"].ToString();
        sfw.Text = DR["huanjing"].ToString();
        sintroduce.Text = DR["introduce"].ToString();

        strsql = "update  Soft set hits=hits+1 where id=" + id;
        xgl.executeData(strsql);
    }
}
