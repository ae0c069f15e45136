/*
 * Logs the admin out by clearing the loginuser entry and all session state, abandoning the
 * session, then redirecting to login.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_logout : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["loginuser"] = null;
        Session.Clear();
        Session.Abandon();
        Session.RemoveAll();
        Response.Redirect("login.aspx");
    }
}
