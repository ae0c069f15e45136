/*
 * Static helpers that the pages call during a request, all working through HttpContext.Current:
 * gates that end or redirect the request, alert scripts written into the response, and string
 * helpers for hashing and SQL text.
 */
using System;
using System.Text;
using System.Web;

/// <summary>
/// 页面共用的方法
/// </summary>
public class Inc
{
    // 本试用版的到期日
    private static readonly DateTime daoqi = new DateTime(2013, 12, 31);

    /// <summary>
    /// 试用期已过：显示提示并结束输出
    /// </summary>
    public static void isdaoqi()
    {
        // The expiry value is midnight at the start of its day, so any moment later on that same
        // day already counts as past.
        if (DateTime.Now > daoqi)
        {
            HttpContext.Current.Response.Write("<div style=\"text-align:center;margin:50px\">本站程序为试用版，试用期已于" + daoqi.ToString("yyyy-MM-dd") + "结束。</div>");
            HttpContext.Current.Response.End();
        }
    }

    /// <summary>
    /// 未登录的访问转到后台登录页
    /// </summary>
    public static void IsAdminLogin()
    {
        // The only test is whether the loginuser session value is missing. Redirect with one
        // argument also ends the request, so the calling page does not run on.
        if (HttpContext.Current.Session["loginuser"] == null)
        {
            HttpContext.Current.Response.Redirect(VirtualPathUtility.ToAbsolute("~/Admin/login.aspx"));
        }
    }

    /// <summary>
    /// 退出登录
    /// </summary>
    public static void Out()
    {
        HttpContext.Current.Session.Clear();
        HttpContext.Current.Response.Redirect(VirtualPathUtility.ToAbsolute("~/Admin/login.aspx"));
    }

    public static void MsgBox(string msg)
    {
        HttpContext.Current.Response.Write("<script>alert('" + msg.Replace("'", "\\'") + "');</script>");
    }

    public static void MsgBox2(string msg, string url)
    {
        HttpContext.Current.Response.Write("<script>alert('" + msg.Replace("'", "\\'") + "');location.href='" + url.Replace("'", "\\'") + "';</script>");
    }

    public static string GetRealIP()
    {
        return HttpContext.Current.Request.UserHostAddress;
    }

    public static string MD5(string s)
    {
        using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
        {
            // Hashes the UTF-8 bytes and returns 32 uppercase hex digits. BitConverter gives pairs
            // such as "9F-1A", and the dashes are then removed.
            return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(s))).Replace("-", "");
        }
    }

    /// <summary>
    /// 单引号转义，用于 SQL 字符串
    /// </summary>
    public static string replace(string s)
    {
        // Null gives an empty string. it's becomes it''s, which SQL reads back as one quote inside
        // a quoted literal.
        return s == null ? "" : s.Replace("'", "''");
    }
}
