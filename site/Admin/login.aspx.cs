/*
 * Handles admin login: a valid click checks the typed verification code against the session copy,
 * then looks up the user name and Inc.MD5 of the password in the admin table, and on a match
 * stores the name in the session.
 */
using System;


public partial class login : System.Web.UI.Page
{
    OleDbClass xgl = new OleDbClass();

    /// <summary>
    /// Doubles each single quote, so O'Neil becomes O''Neil; null gives an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        if (Page.IsValid)
        {
            // A code missing from the session is reported to the user as cookies being disabled.
            if (Session["VNum"] == null)
            {
                string message = "您的浏览器设置已被禁用 Cookies，您必须设置浏览器允许使用 Cookies 选项后才能使用本系统。";
                Inc.MsgBox(message);
                return;
            }
            else
            {
                // The comparison ignores case; on a mismatch the code box is cleared.
                if (string.Compare(Session["VNum"].ToString(), TextBox3.Text.Trim(), true) != 0)
                {
                    Inc.MsgBox("验证码错误，请输入正确的验证码!");
                    TextBox3.Text = "";
                    return;
                }
            }

            string uid = TextBox1.Text.Trim();
            string pwd = Inc.MD5(TextBox2.Text.Trim());
            string strSql = "select * from admin where uid='" + SqlText(uid) + "' and  pwd='" + SqlText(pwd) + "'";
            System.Data.DataSet ds = xgl.databind(strSql);
            // Any returned row counts as a successful login.
            if (ds.Tables[0].Rows.Count > 0)
            {
                Session["loginuser"] = uid;
                Response.Redirect("index.aspx");

            }
            else
            {
                Inc.MsgBox("用户名或者密码错误！");
            }
        }
    }    
    protected void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {

    }
}
