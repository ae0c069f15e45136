/*
 * Takes a guest book entry from the form and inserts it as one GuestBook row, then passes a
 * message and GuestBook.aspx to Inc.MsgBox2.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

public partial class GuestBook_1 : System.Web.UI.Page

{
    OleDbClass xgl = new OleDbClass();

    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.isdaoqi();
        Title = System.Configuration.ConfigurationManager.AppSettings["webtite"].ToString() + "--客户留言";
    }

    private static string SqlText(string value)
    {
        // Null becomes an empty string and each single quote is doubled so the value stays inside
        // its quoted literal, e.g. O'Neil becomes O''Neil.
        return value == null ? "" : value.Replace("'", "''");
    }

    protected void Save_Click(object sender, EventArgs e)
    {
        string ip = Inc.GetRealIP();
        // The submit time is formatted as text by the server's current culture before being quoted
        // into the SQL.
        string times; DateTime t = DateTime.Now; times = t.ToString();


        string strSql;
        strSql = "insert into guestbook(name,qq,email,phone,ip,subtime,title,content)values('" +
        SqlText(tblname.Text.Trim()) + "','" + SqlText(tblqq.Text.Trim()) + "','" + SqlText(tblemail.Text.Trim()) + "','" + SqlText(tblphone.Text.Trim()) + "','" + SqlText(ip) + "','" + SqlText(times) + "','" + SqlText(tbltitle.Text.Trim()) + "','" + SqlText(tblcontent.Text.Trim()) + "')";
        xgl.executeData(strSql);
        Inc.MsgBox2("您的留言已提交成功,请等待管理审核!", "GuestBook.aspx");
    }
}
