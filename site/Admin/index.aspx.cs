/*
 * Makes a copy of the Access database from App_Data in UploadFile under a timestamped name when an
 * admin clicks the button. It then sends that copy to the browser as an attachment and deletes it.
 * Page_Load only runs the admin login check. Any exception raised while copying is shown as a
 * browser alert.
 */
using System;

public partial class Admin_bak : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.IsAdminLogin();
        
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {    //1数据库备份
            string str = Server.MapPath("~/UploadFile");
            string filename = System.DateTime.Now.ToString("yyyyMMddhhmmss") + "db.mdb";
            string bakpath = str + "\\" + filename;
            if (System.IO.File.Exists(bakpath))  //存在表示已经备份过了，然后我们覆盖掉上一次的，如果没有文件，说明我们第一次进行该操作。
                System.IO.File.Delete(bakpath);
            // The source path is resolved relative to this page's folder, so the page must stay
            // one level below the site root.
            System.IO.File.Copy(Server.MapPath("../App_Data/") + "db.mdb", bakpath);
            FileDownload(bakpath);

        }
        catch (Exception exp)
        {
            // JavaScriptStringEncode keeps quotes in the exception message from ending the alert
            // string early.
            Response.Write("<script>alert('" + System.Web.HttpUtility.JavaScriptStringEncode(exp.Message) + "')</script>");
        }

    }
   private void FileDownload(string FullFileName)
    {      //地址    对应的文件路径
        System.IO.FileInfo fileSend = new System.IO.FileInfo(FullFileName);
        Response.Clear();
        Response.ClearHeaders();
        Response.Buffer = false;
        Response.ContentType = "application/octet-stream";

        // UTF-8 URL-encoding keeps the file name valid inside the header.
        Response.AppendHeader("Content-Disposition",
        "attachment;filename=" + System.Web.HttpUtility.UrlEncode(fileSend.Name, System.Text.Encoding.UTF8));
        Response.AppendHeader("Content-Length", fileSend.Length.ToString());
        Response.WriteFile(fileSend.FullName);
        System.IO.File.Delete(FullFileName);
        Response.Flush();
        Response.End();
    }
   
}
