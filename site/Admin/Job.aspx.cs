/*
 * Manages job postings in the job table and received applications in the job_ac table, switching
 * among four MultiView1 panes by the action query value. Pane 0 is the posting list, 1 the
 * add/edit form, 2 the application list and 3 the details of one application. showinfo fills the
 * form and stores the record id in EditId, so the later Save_Click postback knows which row to
 * update. SaveType.Text decides whether Save_Click inserts or updates. After a save or a delete
 * the matching list is rebound.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Job :System.Web.UI.Page
{
    OleDbClass xgl = new OleDbClass();
    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();
        if (!IsPostBack)
        {
            String tag = "";
            // With no action the posting list is shown; an unknown action leaves MultiView1 at its
            // markup default and binds nothing.
            if (Request.QueryString["action"] != null)
            {
                tag = Request.QueryString["action"].ToString();
                switch (tag)
                {
                    case "add":
                        MultiView1.ActiveViewIndex = 1;
                        break;
                    // The form stays in add mode unless showinfo finds an idd value and relabels
                    // SaveType and Save.
                    case "edit":
                        MultiView1.ActiveViewIndex = 1;
                        showinfo();

                        break;
                    case "list":
                        MultiView1.ActiveViewIndex = 0;
                        Bind();
                        break;
                    case "yp":
                        MultiView1.ActiveViewIndex = 2;
                        Bind1();
                        break;
                    case "detail":
                        MultiView1.ActiveViewIndex = 3;
                        showdetail();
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
    }
    /// <summary>
    /// Fills GridView1 with every posting, newest id first; it is called after each save and delete
    /// so the list reflects the change.
    /// </summary>
    public void Bind()
     {
         String strSql = "select * from job order by id desc";
         DataSet ds = xgl.databind(strSql);
         GridView1.DataSource = ds;
         GridView1.DataBind();
     }

    public void Bind1()
    {
        String strSql = "select * from job_ac order by id desc";
        DataSet ds = xgl.databind(strSql);
        GridView2.DataSource = ds;
        GridView2.DataBind();
    }
    /// <summary>
    /// Loads one job row into the form for editing. The edit labels are set as soon as idd is
    /// present, before the id is checked.
    /// </summary>
    public void showinfo()
    {
        String strSql = "";
        String ID = "";
        if (Request.QueryString["idd"] != null)
        {
            SaveType.Text = "编辑";
            Save.Text = "编辑招聘职位";
            ID = Request.QueryString["idd"].ToString();
            int nID;
            // A non-numeric idd returns with the edit labels already set, EditId left unfilled and
            // the form fields empty.
            if (!int.TryParse(ID, out nID))
            {
                return;
            }
            EditId.Value = ID;
            // ID has been checked as numeric above; Rows[0] throws if no job has that id.
            strSql = "select * from job where id="+ID+"";
            DataTable dt = xgl.databind(strSql).Tables[0];
            TextBox_inviter.Text = dt.Rows[0]["inviter"].ToString();
            TextBox_shu.Text = dt.Rows[0]["renshu"].ToString();
            TextBox_address.Text = dt.Rows[0]["address"].ToString();
            TextBox_deal.Text = dt.Rows[0]["deal"].ToString();
            TextBox_qixian.Text = dt.Rows[0]["qixian"].ToString();
            FreeTextBox1.Text = dt.Rows[0]["yaoqiu"].ToString();
        }
    }
    protected void Save_Click(object sender, EventArgs e)
    {
        String strSql = "";
        // Only the exact add label takes the insert branch; any other text, including the edit
        // label set by showinfo, updates the row instead.
        if (SaveType.Text == "添加")
        {
           // Single quotes in each text field are doubled, so O'Neil is written as 'O''Neil'.
           // subtime is the server's current time in its default culture format.
           strSql = "insert into job(inviter,renshu,address,deal,qixian,yaoqiu,subtime)values('" + TextBox_inviter.Text.Replace("'", "''") + "','" + TextBox_shu.Text.Replace("'", "''") + "','" + TextBox_address.Text.Replace("'", "''") + "','" + TextBox_deal.Text.Replace("'", "''") + "','" + TextBox_qixian.Text.Replace("'", "''") + "','" + FreeTextBox1.Text.Replace("'", "''") + "','" + System.DateTime.Now.ToString() + "')";
           xgl.executeData(strSql);
           MultiView1.ActiveViewIndex = 0;
           Bind();

        }
        else
        {
            int nEditID;
            // TryParse leaves nEditID at 0 when EditId is empty or not a number.
            int.TryParse(EditId.Value, out nEditID);
            // The update writes change_date and leaves subtime alone, so the original submit time
            // is kept.
            strSql = "update job set inviter='"+TextBox_inviter.Text.Replace("'", "''")+"',renshu='"+TextBox_shu.Text.Replace("'", "''")+"', address='"+TextBox_address.Text.Replace("'", "''")+"',deal='"+TextBox_deal.Text.Replace("'", "''")+"',qixian='"+TextBox_qixian.Text.Replace("'", "''")+"',yaoqiu='"+FreeTextBox1.Text.Replace("'", "''")+"',change_date='"+System.DateTime.Now+"' where id="+nEditID;
            xgl.executeData(strSql);
            MultiView1.ActiveViewIndex = 0;
            Bind();
        }
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int iRow = e.RowIndex;
        // Values[0] is the first key field of the row at this position on the current page, taken
        // as the job id.
        string ID = GridView1.DataKeys[iRow].Values[0].ToString();
        string strSql = "delete from job where id="+ID;
        xgl.executeData(strSql);
        Bind();
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // RowIndex is -1 for header and footer rows, so only data rows get the hover handlers.
        if (e.Row.RowIndex >= 0)
        {
        //当鼠标悬停时，进行背景颜色替换，可以让用户更明确地知道当前正在看的数据行
        //currentcolor=this.style.backgroundColor开始记住背景颜色
        //this.style.backgroundColor='#def5be'替换背景颜色
        //this.style.backgroundColor=currentcolor方法结束时，背景颜色恢复
        e.Row.Attributes.Add("onMouseOver", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#def5be'");
        e.Row.Attributes.Add("onMouseOut", "this.style.backgroundColor=currentcolor");
       }
    }
    protected void GridView2_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowIndex >= 0)
        {
            //当鼠标悬停时，进行背景颜色替换，可以让用户更明确地知道当前正在看的数据行
            //currentcolor=this.style.backgroundColor开始记住背景颜色
            //this.style.backgroundColor='#def5be'替换背景颜色
            //this.style.backgroundColor=currentcolor方法结束时，背景颜色恢复
            e.Row.Attributes.Add("onMouseOver", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#def5be'");
            e.Row.Attributes.Add("onMouseOut", "this.style.backgroundColor=currentcolor");
        }
    }
protected void GridView2_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int iRow = e.RowIndex;
        string ID = GridView2.DataKeys[iRow].Values[0].ToString();
        string strSql = "delete from job_ac where id=" + ID;
        xgl.executeData(strSql);
        Inc.MsgBox2("公告删除成功！", "?action=list");
        Bind1();
    }
/// <summary>
/// Fills the read-only labels of the detail pane from one job_ac row; a missing or non-numeric idd
/// leaves them unchanged.
/// </summary>
public void showdetail()
    {
        String strSql = "";
        String ID = "";
        if (Request.QueryString["idd"] != null)
        {
            
            ID = Request.QueryString["idd"].ToString();
            int nID;
            if (!int.TryParse(ID, out nID))
            {
                return;
            }
            // Rows[0] throws if no application has this id.
            strSql = "select * from job_ac where id=" + ID + "";
            DataTable dt = xgl.databind(strSql).Tables[0];
            gangwei.Text = dt.Rows[0]["zhiwei"].ToString();
            xingm.Text = dt.Rows[0]["mane"].ToString();
            xingb.Text = dt.Rows[0]["sex"].ToString();
            chusheng.Text = dt.Rows[0]["birthday"].ToString();
            huny.Text = dt.Rows[0]["marry"].ToString();
            byyx.Text = dt.Rows[0]["school"].ToString();
            xueli.Text = dt.Rows[0]["studydegree"].ToString();
            zhuanye.Text = dt.Rows[0]["specialty"].ToString();
            biyeshijian.Text = dt.Rows[0]["gradyear"].ToString();
            dianh.Text = dt.Rows[0]["telephone"].ToString();
            youjian.Text = dt.Rows[0]["email"].ToString();
            lianxidiz.Text = dt.Rows[0]["address"].ToString();
            nebgli.Text = dt.Rows[0]["ability"].ToString();
            jianli.Text = dt.Rows[0]["resumes"].ToString();
            Label1.Text = dt.Rows[0]["subtime"].ToString();
        }
    }
}
