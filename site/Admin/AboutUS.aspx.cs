/*
 * Edits one of three text columns of the single company row with id 1. Page_Load maps the id query
 * value to a column and loads that column into the editor. It keeps the column name in
 * HiddenField1 so that Save_Click, on postback, writes the edited text back to that same column.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Admin_AboutUS : System.Web.UI.Page
{
    private OleDbClass xgl = new OleDbClass();
    public string title = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();
        if (!IsPostBack)
        {
            string id = "";
            if (Request.QueryString["id"] != null)
            {
                id = Request.QueryString["id"].ToString();
            }
            // The id is kept in session so Save_Click can redirect back to the same section, e.g.
            // "?id=2".
            Session["xx"] = id;
            string column = "";
            switch (id)
            {
                case "1":
                    column = "introduce";
                    Label1.Text = "公司简介";
                    break;
                case "2":
                    column = "rongyu";
                    Label1.Text = "荣誉宗旨";
                    break;
                case "3":
                    column = "contactus";
                    Label1.Text = "联系我们";
                    break;
            }
            HiddenField1.Value = column;
            if (column != "")
            {
                bind(column);
            }
        }
    }

    private void bind(string strtitle)
    {
        string sql = "select * from company  where id=1";
        sql += " order by id desc";
        DataSet ds = xgl.databind(sql);
        // Rows[0] requires the company row with id 1 to exist.
        tblcontent.Value = ds.Tables[0].Rows[0][strtitle].ToString();
    }

    protected void Save_Click(object sender, EventArgs e)
    {
        string column = HiddenField1.Value;
        // Only these three names can reach the UPDATE, because the column comes from a hidden
        // field and is concatenated into the statement.
        if (column != "introduce" && column != "rongyu" && column != "contactus")
        {
            return;
        }
        // Doubling single quotes keeps apostrophes in the text inside the quoted SQL literal.
        string content = tblcontent.Value.Replace("'", "''");
        string sql = "update company set " + column + "= '" + content + "' where id=1";
        xgl.executeData(sql);
        Inc.MsgBox2("修改成功！", "?id=" + Session["xx"].ToString());
    }
}
