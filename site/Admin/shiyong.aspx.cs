/*
 * A page with no server-side behaviour; Page_Load does nothing.
 */
using System;

public partial class Admin_shiyong : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        
     
    }
}
