/*
 * Each load of this page runs the Inc.IsAdminLogin check and nothing else.
 */
using System;

public partial class manage_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin(); 
    }
    
}
