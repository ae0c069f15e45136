/*
 * Manages surveys in the Survey table and their options, which are Surveyitem rows linked by
 * ParrentID. With no action the page lists surveys; action=edit fills the title form, and
 * action=add with ShowID lists the options of that survey. The chosen survey id is kept in
 * nResult. It is saved to ViewState on the first load and restored on each postback, so
 * Button1_Click and the option delete act on the same survey.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Vote : System.Web.UI.Page
{
    OleDbClass xgl = new OleDbClass();
    /// <summary>
    /// -1 means no survey is chosen; a fresh page instance starts at -1 on postback until ViewState
    /// restores the id.
    /// </summary>
    private int nResult = -1;
    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();
        if (!this.Page.IsPostBack)
        {
            String tag = "";
            if (Request.QueryString["action"] != null)
            {
                tag = Request.QueryString["action"].ToString();
                switch (tag)
                {
                    case "edit":
                        // Pane 0 holds both the title form and the survey list; in edit mode the
                        // list is not bound.
                        MultiView1.ActiveViewIndex = 0;
                        showinfo();
                        break;
                    case "add":
                        MultiView1.ActiveViewIndex = 1;
                        if (Request.Params["ShowID"] != null)
                        {
                            // A non-numeric ShowID returns early; TryParse has set nResult to 0
                            // and nothing is stored in ViewState.
                            if (!int.TryParse(Request.Params["ShowID"].ToString(), out nResult))
                            {
                                return;
                            }
                            ViewState["nResult"] = nResult;
                            Bind(nResult);
                            Label1.Text = getvotename(nResult) + "-----调查子项";
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                MultiView1.ActiveViewIndex = 0;
                Bind();
            }
        }
        else if (ViewState["nResult"] != null)
        {
            // Page_Load runs before postback event handlers, so the survey id is back in place
            // before any button or row handler uses it.
            nResult = (int)ViewState["nResult"];
        }
    }
    public string getvotename(int idd)
    {
        string strSql = "select title from Survey where Surveyid=" + idd.ToString();
        // Rows[0] throws if no survey has this id.
        DataRow dr = xgl.databind(strSql).Tables[0].Rows[0];
        return dr[0].ToString();
    }
    private void Bind(int nSurveyID)
    {
        string strSql = "SELECT * FROM Surveyitem WHERE ParrentID=" + nSurveyID;
        DataSet ds = xgl.databind(strSql);

        SurveyGridView.DataSource = ds;
        SurveyGridView.DataBind();
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Option text that is empty or only whitespace is ignored.
        if (txtItem.Text.Trim().Length < 1)
        {
            return;
        }
        // If no valid ShowID was stored, nResult is -1 here on postback, so the option is saved
        // with ParrentID -1.
        xgl.executeData("INSERT INTO Surveyitem (Surveyitem,ParrentID) VALUES('" + txtItem.Text.ToString().Replace("'", "''") + "'," + nResult.ToString() + ")");
        Bind(nResult);
    }
    protected void SurveyGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

        int nID = int.Parse(SurveyGridView.DataKeys[e.RowIndex].Value.ToString());
        xgl.executeData("DELETE FROM Surveyitem WHERE SurveyitemID=" + nID);
        Bind(nResult);

    }
    public void showinfo()
    {
        String strSql = "";
        String ID = "";
        if (Request.QueryString["idd"] != null)
        {
            SaveType.Text = "编辑";
            Save.Text = "编辑投票标题";
            ID = Request.QueryString["idd"].ToString();
            int nID;
            if (!int.TryParse(ID, out nID))
            {
                return;
            }
            EditId.Value = ID;
            strSql = "SELECT * FROM Survey where SurveyID=" + ID;
            DataRow dr = xgl.databind(strSql).Tables[0].Rows[0];
            txtTitle.Text = dr["title"].ToString();
            ddltype.SelectedValue = dr["type"].ToString();
        }
    }
    private void Bind()
    {
        String strSql = "SELECT * FROM Survey ORDER BY SurveyID DESC";
        DataSet ds = xgl.databind(strSql);

        DiaochaGridView.DataSource = ds;
        DiaochaGridView.DataBind();
    }

    protected void DiaochaGridView_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        int nID = int.Parse(DiaochaGridView.DataKeys[e.RowIndex].Value.ToString());
        // The two steps leave exactly one survey flagged. All ShowID flags are cleared first and
        // then the chosen row is set to 1; reversing the order would leave none set.
        xgl.executeData("UPDATE Survey SET ShowID=0");
        xgl.executeData("UPDATE Survey SET ShowID=1 WHERE SurveyID=" + nID);

        Bind();
    }

    protected void DiaochaGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int nID = int.Parse(DiaochaGridView.DataKeys[e.RowIndex].Value.ToString());

        xgl.executeData("DELETE FROM Survey WHERE SurveyID=" + nID);
        Bind();
    }
    protected void Save_Click(object sender, EventArgs e)
    {
        String _title = txtTitle.Text.Replace("'", "''");
        String _type = ddltype.SelectedValue.Replace("'", "''");
        // As in showinfo, only the exact add label inserts. Any other text updates the survey
        // whose id is in EditId, or id 0 when EditId is not numeric.
        if (SaveType.Text == "添加")
        {
            xgl.executeData("INSERT INTO Survey (Title,type) VALUES('" + _title + "','" + _type + "')");
            // The title box is cleared after saving, but SaveType keeps its current label for the
            // next save.
            txtTitle.Text = "";
            Bind();
        }
        else
        {
            int nEditID;
            int.TryParse(EditId.Value, out nEditID);
            xgl.executeData("update Survey set title='" + _title + "',type='" + _type + "' where SurveyID=" + nEditID);
            txtTitle.Text = "";
            Bind();
        }
    }
}
