/*
 * Builds the home page from the database: on the first request it fills the news, case, product,
 * link and download lists and the company introduction, then shows the survey whose ShowID is 1.
 * Postbacks skip that loading. Showsurvey picks radio buttons or checkboxes from the survey's type
 * and leaves that type in Session. The vote button reads the type back to know which list to
 * count. Each chosen item has its Hit count raised by one, then the visitor is sent to
 * Vote_show.aspx.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class _Default : System.Web.UI.Page
{
   /// <summary>
   /// One OleDbClass per page instance, shared by Bind, Showsurvey and the vote handler.
   /// </summary>
   private OleDbClass xgl = new OleDbClass();
   protected void Page_Load(object sender, EventArgs e)
    {
        Inc.isdaoqi();
        if (!Page.IsPostBack)
        {
            Bind();
            Showsurvey(); //问卷
        }
    }
    public void Bind()
    {
        //新闻
        string strSql = "select top 7 a.*,b.type from news a inner join lm b on a.typeid=b.id   order by a.id desc";
        DataSet ds = xgl.databind(strSql);
        DataList5.DataSource = ds;
        DataList5.DataBind();

        //公司新闻
        strSql = "select top 8  *  from news where typeid=5 or typeid=3 order by id desc";
        ds = xgl.databind(strSql);
        DataList1.DataSource = ds;
        DataList1.DataBind();

        //成功案例
        strSql = "SELECT  * FROM anli WHERE pic<>'nopic.gif' ORDER BY ID DESC";
        ds = xgl.databind(strSql);
        DataList6.DataSource = ds;
        DataList6.DataBind(); 

        //产品
        strSql = "SELECT top 4 * FROM Product WHERE pic<>'nopic.gif' and index_show=1 ORDER BY ID DESC";
        ds = xgl.databind(strSql);
        DataList2.DataSource = ds;
        DataList2.DataBind();  

        //友情连接
        strSql = "select top 6 * from web_link where sh=1 and (linkshow=0 or linkshow=1) order by id desc ";
        ds = xgl.databind(strSql);
        DataList7.DataSource = ds;
        DataList7.DataBind();  
 


        //公司简介
        strSql = "select * from company where id=1";
        ds = xgl.databind(strSql);
        // Expects a company row with id 1; if the query returns none, Rows[0] throws.
        Label1.Text = ds.Tables[0].Rows[0]["introduce"].ToString();

        //下载
        strSql = "select top 6 a.*,b.type from soft a inner join lm b on a.typeid=b.id order by a.id desc";
        ds = xgl.databind(strSql);
        DataList4.DataSource = ds;
        DataList4.DataBind();

    }
    /// <summary>
    /// 问卷调查
    /// </summary>
    private void Showsurvey()
    {
        RadioButtonList1.Items.Clear();
        //调查
        DataTable dt = xgl.databind("SELECT * FROM Survey AS CLA INNER JOIN Surveyitem AS CLB ON CLA.SurveyID=CLB.ParrentID WHERE CLA.ShowID=1").Tables[0];
        if (dt.Rows.Count > 0)
        {
            // Title and type come from the first row; with no rows the title is left as it is, and
            // Session keeps any earlier type.
            lblTitle.Text = dt.Rows[0]["Title"].ToString(); ;
            Session["type"] = dt.Rows[0]["type"].ToString();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[0]["type"].ToString() == "0")
                {
                    // The item text is shown, and its SurveyitemID becomes the value that the vote
                    // handler parses.
                    RadioButtonList1.Items.Add(new ListItem(dt.Rows[i]["Surveyitem"].ToString(), dt.Rows[i]["SurveyitemID"].ToString()));
                }
                else
                {
                    CheckBoxList1.Items.Add(new ListItem(dt.Rows[i]["Surveyitem"].ToString(), dt.Rows[i]["SurveyitemID"].ToString()));
                }
            }
        }
    }

    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        Response.Redirect("Vote_show.aspx");
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        int flag = 0;
        // Showsurvey stores the type in this session; when it has none (an expired session, or no
        // survey shown), the checkbox list is read, and with nothing ticked nothing is counted.
        if (Convert.ToString(Session["type"]) == "0")
        {
            if (RadioButtonList1.SelectedItem == null)
            {
                return;
            }
            // The selected value is the SurveyitemID put there by Showsurvey; with item 12 chosen,
            // the Hit of item 12 goes up by one.
            flag = int.Parse(RadioButtonList1.SelectedValue.ToString());
            xgl.executeData("UPDATE Surveyitem SET Hit=Hit+1 WHERE SurveyitemID=" + flag);
        }
        else
        {
            if (CheckBoxList1.SelectedItem == null)
            {
                return;
            }
            else
            {
                // Every ticked box is counted on its own, so ticking three items runs three
                // updates.
                for (int i = 0; i < CheckBoxList1.Items.Count; i++)
                {
                    if (CheckBoxList1.Items[i].Selected)
                    {
                        flag = int.Parse(CheckBoxList1.Items[i].Value);
                        xgl.executeData("UPDATE Surveyitem SET Hit=Hit+1 WHERE SurveyitemID=" + flag);
                    }
                }
            }
        }
        // Reached only when something was selected; both early returns leave without a message.
        Inc.MsgBox2("投票成功", "Vote_show.aspx");
    }
}
