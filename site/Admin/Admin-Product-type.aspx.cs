/*
 * Lets an admin list, add, rename and delete rows of the lm table whose lm column equals the
 * "action" query-string value. Page_Load checks the admin login and keeps that value in ViewState
 * on the first request. Each edit handler writes through xgl and then calls Bind, which re-queries
 * the rows so the grid shows the change. Single quotes in text values are doubled before the
 * values are placed in SQL strings.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Product_type : System.Web.UI.Page
{
    OleDbClass xgl = new OleDbClass();

    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();      
        if (!IsPostBack)
        {
            // If "action" is absent, QueryString returns null and ToString throws.
            string tablename = Request.QueryString["action"].ToString();
            // Postbacks skip this branch, so ViewState is how later handlers get the value.
            ViewState["tablename"] = tablename;
            Bind();
        }
    }

    private void Bind()
    {  
        string tablename=ViewState["tablename"].ToString();
        // Doubling quotes turns O'Neil into O''Neil, so the value stays one SQL literal.
        string sql = "SELECT * FROM lm where lm='"+tablename.Replace("'", "''")+"' ORDER BY type ";
        DataSet ds = xgl.databind(sql);       
        LeiGridView.DataSource = ds;
        LeiGridView.DataBind();       
    }


    protected void LeiGridView_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        int nLeiID = int.Parse(LeiGridView.DataKeys[e.RowIndex].Value.ToString());
        TextBox tbName = (TextBox)LeiGridView.Rows[e.RowIndex].FindControl("txtName");

        string sName = tbName.Text.ToString().Trim();      
        // A blank or all-space name shows an alert and returns without updating or rebinding.
        if (sName.Length < 1)
        {
            Response.Write("<Script>alert('名称不能为空！')</Script>");
            return;
        }
        UpdateLei(sName, nLeiID);
        Bind();
    }



    protected void Button1_Click(object sender, EventArgs e)
    {
        string sName = txtAddlei.Text.ToString().Trim();
      
        if (sName.Length < 1)
        {
            Response.Write("<Script>alert('类别名称不能为空！')</Script>");
            return;
        }
        AddItem(sName);
        Bind();
        // The box is cleared only after a successful insert, so rejected input stays visible.
        txtAddlei.Text = "";
    }


    private void UpdateLei(string sName, int nLeiID)
    {
        string UpdateSQL = "UPDATE lm  SET  type='" + sName.Replace("'", "''") +
                            "'  WHERE id=" + nLeiID;
        xgl.executeData(UpdateSQL);    
    }



    private void DeleteItem(int nLeiitemID)
    {
        string strSql = "DELETE FROM lm WHERE id=" + nLeiitemID;
        xgl.executeData(strSql);   
    }

    private void AddItem(string sName)
    {
        string tablename=ViewState["tablename"].ToString();
        string strSql;
        // Setting lm to the page's value makes the new row appear in this same list.
        strSql = "INSERT INTO lm(type,lm)" +
                  "VALUES('" + sName.Replace("'", "''") + "','"+tablename.Replace("'", "''")+"')";
        xgl.executeData(strSql);   
    }

    protected void LeiGridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        LeiGridView.PageIndex = e.NewPageIndex;
        Bind();
    }


    protected void LeiGridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
   
        LinkButton delbtn = (LinkButton)LeiGridView.Rows[e.RowIndex].FindControl("delBtn");
        // The id comes from the delete button's CommandArgument, not from DataKeys.
        int nID = int.Parse(delbtn.CommandArgument.ToString());
        DeleteItem(nID);
        Bind();
    }
}
