/*
 * Lists every usercenter row in GridView1, deletes a member by the data key of its row, and adds a
 * member from the form. Text values pass through Inc.replace, and the password through Inc.MD5,
 * before being joined into the insert. Several values are read from Request.Form by field name
 * rather than from server controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Member : System.Web.UI.Page
{
    OleDbClass xgl = new OleDbClass();
    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();
        if (!IsPostBack)
        {
            Bind();
        }
    }
    private void Bind()
    {
        String strSql = "select * from usercenter";
        GridView1.DataSource = xgl.databind(strSql);
        GridView1.DataBind();
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The cast works only if the data key is a boxed int; a key of any other numeric type
        // throws InvalidCastException.
        int ID = (int)GridView1.DataKeys[e.RowIndex].Value;
        Response.Write(ID);
        String strSql = "DELETE FROM usercenter where id=" + ID;
        xgl.executeData(strSql);
        Bind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        String strSql;
        // RadioButtonList1.SelectedItem is null when no option is chosen, so this line throws in
        // that case. join_date is the server's current time.
        strSql = "insert into usercenter(username,userpassword,question,solution,sex,email,website,firmname,inaddress,inman,postNO,ring,fax,join_date)" +
                "values('" + Inc.replace(TextBox_username.Text) + "','" + Inc.MD5(TextBox_password.Text) + "','" + Inc.replace(TextBox_question.Text) + "','" + Inc.replace(TextBox_solution.Text) + "','" + RadioButtonList1.SelectedItem.Value + "','" + Inc.replace(TextBox_email.Text) + "','" + Inc.replace(Request.Form["homepage"]) + "','" + Inc.replace(Request.Form["CompanyName"]) + "','" + Inc.replace(TextBox_address.Text) + "','" + Inc.replace(Request.Form["Receiver"]) + "','" + Inc.replace(TextBox8.Text) + "','" + Inc.replace(TextBox_ring.Text) + "','" + Inc.replace(Request.Form["Fax"]) + "','" + System.DateTime.Now + "')";
        xgl.executeData(strSql);
        Response.Write("<script language=javascript>alert('注册成功！');</script>");
    }
}
