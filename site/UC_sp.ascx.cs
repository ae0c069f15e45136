/*
 * On each load, sets the public vid field to the filename of the first Voice row with indexshow=1.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


    public partial class UC_sp : System.Web.UI.UserControl
    {

        public string vid = "";
        OleDbClass xglp = new OleDbClass();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The default "ad.flv" stays when the query returns no rows.
            vid = "ad.flv";
            string sql = "select top 1 * from Voice where indexshow=1";
            DataSet ds = xglp.databind(sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first returned row is read.
                vid = ds.Tables[0].Rows[0]["filename"].ToString();

            }
        }
    }
