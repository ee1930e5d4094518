/*
 * Rotates images with GDI+: the string overloads load a PNG, turn it by 90 or 270 degrees through
 * the Bitmap overloads and save it beside the source under a suffixed name, returning that new
 * path. _Rotate draws a bitmap onto a new canvas sized to hold it at any angle.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RalleRo.ClassLibrary.PrintRoll
{
    public class ImageUtils
    {
        /// <summary>
        /// 顺时针旋转90度
        /// </summary>
        /// <param name="src"></param>
        public static string Rotate90(string src)
        {
            Bitmap bit;
            // The loaded file is released before saving, so that the target may be the source.
            using (Image image = Image.FromFile(src))
                bit = new Bitmap(image);
            // The Bitmap overload rotates bit in place and returns it, so nbit and bit are one
            // object and the Dispose below releases both.
            Bitmap nbit = ImageUtils.Rotate90(bit);
            // Replace is case-sensitive and acts on every ".png" in the path; a path without
            // ".png" maps to itself, so the source is overwritten.
            string target = src.Replace(".png","_rotate.png");
            nbit.Save(target);
            nbit.Dispose();
            return target;
        }

        public static string Rotate270(string src)
        {
            Bitmap bit;
            using (Image image = Image.FromFile(src))
                bit = new Bitmap(image);
            Bitmap nbit = ImageUtils.Rotate270(bit);
            string target = src.Replace(".png", "_rotate270.png");
            nbit.Save(target);
            nbit.Dispose();
            return target;
        }

        /// <summary>
        /// 顺时针旋转270度
        /// </summary>
        /// <param name="b"></param>
        public static Bitmap Rotate270(Bitmap b)
        {
            // RotateFlip changes b itself; the return is the same instance, not a copy.
            b.RotateFlip(RotateFlipType.Rotate270FlipNone);
            return b;
        }

        /// <summary>
        /// 顺时针旋转90度
        /// </summary>
        /// <param name="b"></param>
        public static Bitmap Rotate90(Bitmap b)
        {
            b.RotateFlip(RotateFlipType.Rotate90FlipNone);
            return b;
        }

        /// <summary>
        /// 图片任意角度
        /// </summary>
        /// <param name="b"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Bitmap _Rotate(Bitmap b, int angle)
        {
            // C#'s % keeps the sign, so -90 stays -90 and 450 becomes 90.
            angle = angle % 360;
            //弧度转换
            double radian = angle * Math.PI / 180.0;
            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);
            //原图的宽和高
            int w = b.Width;
            int h = b.Height;
            // The canvas is the rotated image's bounding box, truncated to int; e.g. w=100, h=50
            // at 90 degrees gives W=50, H=100.
            int W = (int)(Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin)));
            int H = (int)(Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos)));
            //目标位图 Bitmap
            Bitmap bmp = new Bitmap(W, H);



            Graphics g = Graphics.FromImage(bmp);
            // 插值算法的质量
            g.InterpolationMode = InterpolationMode.Bilinear;
            g.SmoothingMode = SmoothingMode.HighQuality;
            //坐标变换
            Point p = new Point((W - w) / 2, (H - h) / 2);//原图左上角的坐标
            Rectangle rect = new Rectangle(p.X, p.Y, w, h);//原图在什么位置
            Point c = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);//旋转中心

            g.TranslateTransform(c.X, c.Y);
            // The drawing turns by 360 - angle degrees about that centre, so an angle of 90
            // applies 270.
            g.RotateTransform(360 - angle);

            g.TranslateTransform(-c.X, -c.Y);

            g.DrawImage(b, rect);
            //重至绘图的所有变换
            g.ResetTransform();
            g.Save();//保存状态
            g.Dispose();

            return bmp;
        }

    }
}
