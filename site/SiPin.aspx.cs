/*
 * Only sets the title from the webtite app setting plus a suffix; nothing is queried, and a
 * missing setting throws.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class SiPin : System.Web.UI.Page

{
    protected void Page_Load(object sender, EventArgs e)
    {
        Title = System.Configuration.ConfigurationManager.AppSettings["webtite"].ToString() + "--视频频道";
    }
}
