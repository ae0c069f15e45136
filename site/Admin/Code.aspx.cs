/*
 * Serves a captcha image: a random four-digit number is kept in the session under VNum and drawn
 * black on white as a 100 by 40 PNG.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

/// <summary>
/// 登录验证码：四位数字存入 Session["VNum"]，画成图片
/// </summary>
public partial class Admin_Code : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The upper bound of Next is exclusive, so codes run from 1000 to 9999.
        string code = new Random().Next(1000, 10000).ToString();
        Session["VNum"] = code;
        using (Bitmap image = new Bitmap(100, 40))
        using (Graphics g = Graphics.FromImage(image))
        using (Font font = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold))
        {
            g.Clear(Color.White);
            g.DrawString(code, font, Brushes.Black, 8, 4);
            // Drops anything already buffered, so the body holds only the PNG bytes.
            Response.ClearContent();
            Response.ContentType = "image/png";
            image.Save(Response.OutputStream, ImageFormat.Png);
        }
        Response.End();
    }
}
