/*
 * Shows the results of the survey whose ShowID is 1: its title, its item rows in a grid, and the
 * sum of all item hits. Page_Load must call the steps in order. Gettitle sets nSurveyID, and
 * Gettotal then uses it to fill nTotal before the grid is bound. Imgwidth and Percent turn one
 * item's hits into a bar width and a percentage of nTotal.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;


public partial class Vote_show : System.Web.UI.Page

{
    OleDbClass xgl = new OleDbClass();
    /// <summary>
    /// Stays -1 when no survey has ShowID=1, so the later queries filter on ParrentID=-1.
    /// </summary>
    int nSurveyID = -1;
    double nTotal = 0;

    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.isdaoqi();
        Title = System.Configuration.ConfigurationManager.AppSettings["webtite"].ToString() + "--在线调查";
        if (!this.Page.IsPostBack)
        {
            Gettitle();
            lblDanwei.Text = System.Configuration.ConfigurationManager.AppSettings["webtite"];
            lblDate.Text = DateTime.Now.ToString();
            Gettotal();
            Bindsurvey(nSurveyID);
        }
    }


    private void Gettitle()
    {
        string sql = "SELECT SurveyID,Title FROM Survey WHERE ShowID=1";
        DataTable dt = xgl.databind(sql).Tables[0];
        if (dt.Rows.Count == 0)
        {
            return;
        }
        DataRow DR = dt.Rows[0];
        lblTitle.Text = DR["Title"].ToString();
        nSurveyID = int.Parse(DR["SurveyID"].ToString());
    }

    private void Bindsurvey(int nSurveyID)
    {
        string sql = "SELECT * FROM Surveyitem WHERE ParrentID=" + nSurveyID;
        DataSet DS = xgl.databind(sql);
        TongjiGridView.DataSource = DS;
        TongjiGridView.DataBind();
    }

    private void Gettotal()
    {
        string sql = "SELECT SUM(Hit) AS Thenum FROM Surveyitem WHERE ParrentID=" + nSurveyID;
        DataRow DR = xgl.databind(sql).Tables[0].Rows[0];
        // SUM over no rows gives NULL, which is turned into a total of 0.
        nTotal = DR.IsNull("Thenum") ? 0 : int.Parse(DR["Thenum"].ToString());

    }

    protected double Imgwidth(int nHit)
    {
        // Returning early keeps a zero total out of the division.
        if (nHit < 1 || nTotal < 1)
        {
            return 0;
        }
        // nHit*100 is an integer product, then divided by the double total; for 25 hits out of 200
        // it gives 12.5*3=37.5, and one item holding every hit gives 300.
        double dWidth = ((nHit * 100) / nTotal) * 3;
        return dWidth;
    }

    protected string Percent(int nHit)
    {
        if (nHit < 1 || nTotal < 1)
        {
            return "0";
        }
        // With the same numbers this returns "12.50", formatted with two decimals.
        return ((nHit * 100) / nTotal).ToString("f2");
    }
}
