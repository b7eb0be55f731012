/*
 * Serves a PNG captcha image. A random code from 1000 to 9999 is stored in Session["CheckCode"]
 * before drawing, then written in dark red over twelve random silver lines on a 64 by 24 white
 * bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Raltabex.Web
{
    /// <summary>
    /// 登录验证码图片,验证码存入 Session["CheckCode"]
    /// </summary>
    public partial class ValidateCode : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Random random = new Random();
            // The upper bound of Next is exclusive, so the code always has four digits.
            string code = random.Next(1000, 10000).ToString();
            Session["CheckCode"] = code;
            using (Bitmap image = new Bitmap(64, 24))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                for (int i = 0; i < 12; i++)
                {
                    g.DrawLine(Pens.Silver, random.Next(64), random.Next(24), random.Next(64), random.Next(24));
                }
                g.DrawString(code, font, Brushes.DarkRed, 4, 2);
                image.Save(ms, ImageFormat.Png);
                Response.ContentType = "image/png";
                Response.BinaryWrite(ms.ToArray());
            }
        }
    }
}
