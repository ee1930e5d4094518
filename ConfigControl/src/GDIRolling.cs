/*
 * Draws a horizontal ruler of defects straight onto ParentPanel with GDI+: a rectangular frame, a
 * scale of ticks along its lower edge, and for each defect a coloured bar across the frame's
 * middle with a red leader line and label. Drawing goes through CreateGraphics, so nothing is
 * retained; the Paint handler, wired to both the control and the panel, calls GDIImage again with
 * the base class's defect data after each repaint. GDIImage refreshes the panel to clear it, and
 * the clearing flag stops the Paint raised by that refresh from drawing again inside it. Frame
 * size follows the control size, which is read into PWidth and PHeight before each drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ConfigControl
{
    public partial class GDIRolling : GDIRollParent
    {
        #region 参数 + 属性

        /// <summary>
        /// 外框距离顶部距离
        /// </summary>
        private int WTop = 20;
        /// <summary>
        /// 外框距离左边距离
        /// </summary>
        private int WLeft = 30;

        /// <summary>
        /// 正在清空面板：GDIImage 的 Refresh 引发的 Paint 不再重画
        /// </summary>
        private bool clearing;

        /// <summary>
        /// 控件宽度
        /// </summary>
        private int PWidth { get; set; }

        /// <summary>
        /// 控件高度
        /// </summary>
        private int PHeight { get; set; }

        /// <summary>
        /// 外框宽度
        /// </summary>
        private int WWidth
        {
            // Control width less both margins, rounded down to a multiple of 10: 705 gives 645,
            // then 640. PWidth stays 0 until Load, the first drawing or the first Paint.
            get
            {
                return minValue(PWidth - 2 * WLeft);
            }
        }
        /// <summary>
        /// 外框高度
        /// </summary>
        private int WHeight
        {
            get
            {
                // Control height less both margins and 20 more pixels, leaving room below the
                // frame, where ticks and lower leaders reach 15 pixels down: a height of 100 gives
                // 40, so the frame spans y 20 to 60.
                return PHeight - 2 * WTop - 20;
            }
        }
        #endregion

        #region 加载
        public GDIRolling()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds ten sample defects on a scale of 20: starts at 20, 40 and so on up to 200,
        /// lengths 2 to 11, names A0 to A9, all stored through DefectDataList.
        /// </summary>
        private void getData()
        {
            List<DefectData> list1 = new List<DefectData>();
            for (int i = 0; i < 10; i++)
            {
                DefectData data = new DefectData();
                data.StartPostion = 20 + i * 20;
                data.Lenght = i + 2;
                data.color = Color.FromArgb(10 + i * 15, 30 + i * 10, 200 + i * 4);
                data.DefectName = "A" + i;
                data.Unit = "M";
                list1.Add(data);
            }
            Dictionary<double, List<DefectData>> dict = new Dictionary<double, List<DefectData>>();
            dict.Add(20, list1);
            DefectDataList = dict;
        }
        private void GDIRolling_Load(object sender, System.EventArgs e)
        {
            // Captures the size before WWidth and WHeight are read below; Load then draws only the
            // empty frame.
            PWidth = this.Width;
            PHeight = this.Height;
            Pen p = new Pen(Color.Black, 1);
            Brush brush = new SolidBrush(Color.White);
            //给ParentPanel控件创建一个Graphics对象，所有针对Graphics对象的绘制图像操作都将在ParentPanel控件上显示
            Graphics g = ParentPanel.CreateGraphics();
            g.DrawRectangle(p, new Rectangle(WLeft, WTop, WWidth, WHeight));
            g.Dispose(); p.Dispose(); brush.Dispose();
        }
        #endregion

        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="list"></param>
        public override void GDIImage(Dictionary<double, List<DefectData>> list)
        {
            Pen p = new Pen(Color.Black, 1);
            Pen p1 = new Pen(System.Drawing.Color.Blue, 1);
            Brush brush = new SolidBrush(System.Drawing.Color.White);
            Brush b = new SolidBrush(System.Drawing.Color.Blue);
            Brush b1 = new SolidBrush(System.Drawing.Color.Red);
            Brush b3 = new SolidBrush(System.Drawing.Color.Green);
            Font font = new Font("Adobe Gothic Std", 8, FontStyle.Regular);
            Font font1 = new Font("Adobe Gothic Std", 7, FontStyle.Regular);
            Font font2 = new Font("Adobe Gothic Std", 7, FontStyle.Regular);
            PWidth = this.Width;
            PHeight = this.Height;
            // Refresh repaints the panel synchronously, erasing the previous drawing; with
            // clearing set, the Paint it raises does not call back into this method.
            clearing = true;
            ParentPanel.Refresh();
            clearing = false;
            //给ParentPanel控件创建一个Graphics对象，所有针对Graphics对象的绘制图像操作都将在ParentPanel控件上显示  
            Graphics g = ParentPanel.CreateGraphics();
            g.DrawRectangle(p, new Rectangle(WLeft, WTop, WWidth, WHeight));
            // The scale comes from the first key only, rounded up to a multiple of 10 by maxValue;
            // an empty dictionary yields key 0 and so a scale of 10. All rows are drawn on this
            // one scale.
            int AllLenght = maxValue(list.FirstOrDefault().Key);
            for (int i = 0; i <= AllLenght; i++)
            {
                // Tick x is i * WWidth / AllLenght + WLeft in integer arithmetic: with WWidth 640
                // and AllLenght 20 each step is 32 pixels, so tick 10 sits at x 350.
                Point p1s = new Point(i * WWidth / AllLenght + WLeft, WHeight + WTop);
                // Every tenth tick and the last one are 15 pixels long and labelled; the others
                // are 5 pixels long, labelled in a smaller font only when the scale is 40 or less.
                if (i % 10 == 0 || i == AllLenght)
                {
                    Point p2s = new Point(i * WWidth / AllLenght + WLeft, WHeight + WTop + 15);
                    g.DrawLine(p1, p1s, p2s);
                    Point p2s1 = new Point(i * WWidth / AllLenght + WLeft, WHeight + WTop + 6);
                    g.DrawString(i.ToString(), font, b, p2s1);
                }
                else
                {
                    Point p2s = new Point(i * WWidth / AllLenght + WLeft, WHeight + WTop + 5);

                    g.DrawLine(p1, p1s, p2s);
                    if (AllLenght <= 40)
                    {
                        Point s3 = new Point(i * WWidth / AllLenght + WLeft - 3, WHeight + WTop + 5);
                        g.DrawString(i.ToString(), font1, b, s3);
                    }
                }


            }
            foreach (KeyValuePair<double, List<DefectData>> row in list)
            {
                // j restarts for each row, so the first defect of every row gets its label above
                // the frame.
                int j = 0;
                foreach (DefectData d in row.Value)
                {
                    Point[] points = GetPoint(d.StartPostion, d.Lenght, AllLenght);
                    Pen p3 = new Pen(d.color, 1);
                    g.DrawLine(p3, points[0], points[1]);
                    Pen p4 = new Pen(System.Drawing.Color.Red, 1);
                    Pen p5 = new Pen(System.Drawing.Color.Red, 1);
                    Brush s = b1;
                    // The defect whose start equals SelectPosition is labelled in green; a
                    // SelectPosition of 0 or less selects none.
                    if (d.StartPostion == SelectPosition && SelectPosition > 0)
                    {
                        s = b3;
                    }


                    // Even j gets a leader from 15 pixels above the top edge down to it, with text
                    // at its upper end; odd j gets one from the bottom edge down 15 pixels, with
                    // text at its lower end. A dash-dot line joins the bar start to that edge.
                    if (j % 2 == 0)
                    {
                        g.DrawLine(p4, points[2], points[3]);
                        p5.DashStyle = DashStyle.DashDot;
                        g.DrawLine(p5, points[0], points[3]);
                        g.DrawString(d.DefectName + ":" + d.StartPostion + d.Unit + "\r\n" + d.Lenght + d.Unit, font2, s, points[2]);
                    }
                    else
                    {
                        g.DrawLine(p4, points[4], points[5]);
                        p5.DashStyle = DashStyle.DashDot;
                        g.DrawLine(p5, points[0], points[4]);
                        g.DrawString(d.DefectName + ":" + d.StartPostion + d.Unit + "\r\n" + d.Lenght + d.Unit, font2, s, points[5]);
                    }
                    j++;
                    p3.Dispose(); p4.Dispose(); p5.Dispose();
                }

            }
            // Per-defect pens are disposed inside the loop; the shared pens, brushes, fonts and
            // the Graphics are released here.
            foreach (IDisposable o in new IDisposable[] { g, p, p1, brush, b, b1, b3, font, font1, font2 })
                o.Dispose();
        }

        /// <summary>
        /// Returns six points for one defect: bar start and end at mid-height, then, at the bar
        /// start's x, the top leader end, the top edge, the bottom edge and the bottom leader end.
        /// With WWidth 640, WLeft 30, height 100 and a scale of 20, a defect at 5 of length 2 spans
        /// x 190 to 254 at y 40.
        /// </summary>
        private Point[] GetPoint(double StartPostion, double Lenght, double AllLenght)
        {
            int X = (int)(WWidth * (StartPostion / AllLenght)) + WLeft;
            int X2 = (int)(WWidth * ((StartPostion + Lenght) / AllLenght)) + WLeft;
            int Y = WTop + WHeight / 2;
            int Y1 = WTop - 15;
            int Y4 = WTop;
            int Y2 = WTop + WHeight + 15;
            int Y5 = WTop + WHeight;
            Point point = new Point(X, Y);
            Point point1 = new Point(X2, Y);
            Point point2 = new Point(X, Y1);
            Point point3 = new Point(X, Y4);
            Point point4 = new Point(X, Y5);
            Point point5 = new Point(X, Y2);
            Point[] points1 = new Point[]{
           point,point1,
           point2,
           point3,
           point4,point5
        };
            return points1;
        }
        /// <summary>
        /// 计算最大范围
        /// </summary>
        /// <param name="lenght"></param>
        /// <returns></returns>
        private int maxValue(double lenght)
        {
            // A positive multiple of 10 is kept; anything else truncates and goes to the next
            // multiple up: 20 stays 20, 25 gives 30, and both 0 and -5 give 10.
            int max = 0;
            if (lenght % 10 == 0 && lenght > 0)
            {
                max = (int)lenght;
            }
            else
            {
                max = (((int)(lenght / 10)) + 1) * 10;
            }
            return max;
        }
        /// <summary>
        /// 根据窗体计算范围
        /// </summary>
        /// <param name="lenght"></param>
        /// <returns></returns>
        private int minValue(int lenght)
        {
            // Integer division truncates toward zero, so a negative width such as -5 gives 0.
            int min = 0;
            if (lenght % 10 == 0)
            {
                min = lenght;
            }
            else
            {
                min = lenght / 10 * 10;
            }
            return min;
        }

        private void GDIRolling_Paint(object sender, PaintEventArgs e)
        {
            // Captures the size that the frame geometry properties read, then draws the map
            // again: a repaint erases what GDIImage drew.
            PWidth = this.Width;
            PHeight = this.Height;
            // Skipped while GDIImage clears the panel, which would otherwise re-enter GDIImage
            // from its own Refresh.
            if (!clearing)
                GDIImage(_DefectDataList);
        }
    }

    /// <summary>
    /// One defect: StartPostion and Lenght share the units of the dictionary key that sets the
    /// scale. Unit is appended to both numbers in the label, giving text such as "A0:20M" over
    /// "2M", and color draws the bar.
    /// </summary>
    public class DefectData
    {
        public string Unit { get; set; }
        public string DefectName { get; set; }
        public double StartPostion { get; set; }
        public double Lenght { get; set; }
        public Color color { get; set; }



    }
}
