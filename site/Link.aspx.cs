/*
 * Lists web_link rows whose sh is 1 and lets a visitor apply for a new link: the first request
 * fills the type dropdown from lm rows and the list, and Button1_Click inserts the form values.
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

public partial class Link : System.Web.UI.Page
{
    OleDbClass xgl = new OleDbClass();

    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.isdaoqi();
        // Binding only on the first request lets view state keep both lists and the dropdown
        // choice through the submit postback.
        if (!IsPostBack)
        {
            this.ddlbind();
            Bind();
        }
    }

    protected void Bind()
    {
        // No ORDER BY and no paging: every matching row is bound in whatever order the provider
        // returns.
        string strSql = "select  * from web_link where sh=1  ";
        DataSet DS = xgl.databind(strSql);   
      
        DataList1.DataSource = DS;
        DataList1.DataBind();

    }

    public void ddlbind()
    {
        string strsql = "select * from lm where lm='link' ";
        DataSet DS = xgl.databind(strsql);
        DropDownList3.DataSource = DS;
        DropDownList3.DataTextField = "type";
        DropDownList3.DataValueField = "id";
        DropDownList3.DataBind();
        // The placeholder is inserted after DataBind, which would otherwise replace it; if left
        // selected, linkclass is saved as 0.
        DropDownList3.Items.Insert(0, new ListItem("--请选择类型--", "0"));
    }

    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        string strSql;
        strSql = "insert into web_link(linkname,linkurl,linklogo,linktype,linkshow,linkclass,linkintro)values('" + SqlText(TextBox1.Text.Trim()) + "','" + SqlText(TextBox2.Text.Trim()) + "','" + SqlText(TextBox3.Text.Trim()) + "','" + SqlText(DropDownList1.SelectedValue) + "','" + SqlText(DropDownList2.SelectedValue) + "','" + SqlText(DropDownList3.SelectedValue) + "','" + SqlText(TextBox4.Text.Trim()) + "')";
        xgl.executeData(strSql);
        Inc.MsgBox2("友情链接已申请成功,等待管理员审核!", "?");
    }
}
