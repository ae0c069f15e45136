/*
 * Every request to this page is redirected to login.aspx.
 */
using System;


public partial class Admin_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
            Response.Redirect("login.aspx");      
    }
}
