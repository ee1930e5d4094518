/*
 * Draws a strip map of defects given as a start position and a length: each is a coloured bar at
 * mid-height over a window RulerLenght units wide, with a ruler beneath. GDIImage takes the window
 * from getMinTMax using SelectPosition and draws the ruler. It then draws each defect whose start
 * lies in the window through GetPoint, adding a marker and a two-line label that alternates above
 * and below the frame. The picture is drawn on a CreateGraphics surface, so the Paint handler
 * redraws it from the stored data after each repaint. The clearing flag stops the repaint raised
 * by GDIImage's own Refresh from drawing again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ConfigControl
{
    public partial class GDIRollingNew : GDIRollParent
    {
        int WTop = 20;
        int WLeft = 20;
        int PWidth { get; set; }
        int PHeight { get; set; }
        /// <summary>
        /// Frame width is the control width less 40, so the default 700 gives 660.
        /// </summary>
        int WWidth { get { return (PWidth - 2 * WLeft); } }
        /// <summary>
        /// Frame height is the control height less 60, so the default 100 gives 40.
        /// </summary>
        int WHeight { get { return (PHeight - 2 * WTop - 20); } }
        /// <summary>
        /// True while GDIImage clears the panel, so the Paint that this raises does not draw again.
        /// </summary>
        bool clearing;

        /// <summary>
        /// Window width in data units and the number of ruler ticks. It is 40 unless the
        /// constructor sets it, and it must be non-zero because positions divide by it.
        /// </summary>
        int RulerLenght = 40;
        public GDIRollingNew(int _RulerLenght)
        {
            InitializeComponent();
            RulerLenght = _RulerLenght;
        }
        public GDIRollingNew()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds ten sample defects starting at 200, 210 and so on up to 290, with lengths 2 to 11
        /// and varying colours. They go under a total length of 300 and are assigned to
        /// DefectDataList.
        /// </summary>
        void getData()
        {
            List<DefectData> DD = new List<DefectData>();
            for (int i = 0; i < 10; i++)
            {
                DefectData defd = new DefectData();
                defd.StartPostion = 200 + i * 10;
                defd.Lenght = i + 2;
                defd.color = Color.FromArgb((10 + i * 15), (30 + (i * 10)), (200 + i * 4));
                defd.DefectName = "A" + i;
                defd.Unit = "M";
                DD.Add(defd);
            }
            Dictionary<double, List<DefectData>> list = new Dictionary<double, List<DefectData>>();
            list.Add(300, DD);
            DefectDataList = list;
        }
        /// <summary>
        /// Records the size and draws only the empty frame; the bars are drawn by GDIImage.
        /// </summary>
        private void GDIRollingNew_Load(object sender, EventArgs e)
        {
            PWidth = this.Width;
            PHeight = this.Height;
            Graphics g;
            Pen pen_W = new Pen(Color.Black, 1);
            Brush bursh1 = new SolidBrush(Color.White);
            g = ParentPanel.CreateGraphics();
            g.DrawRectangle(pen_W, new Rectangle(WLeft, WTop, WWidth, WHeight));
            g.Dispose(); pen_W.Dispose(); bursh1.Dispose();
        }

        /// <summary>
        /// Draws on a CreateGraphics surface after Refresh clears the panel, so the picture lasts
        /// only until the next repaint, whose Paint handler draws it again.
        /// </summary>
        public override void GDIImage(Dictionary<double, List<DefectData>> list)
        {
            Graphics g;
            Pen pen_W = new Pen(Color.Black, 1);
            Pen pen_L = new Pen(Color.Blue, 1);
            Brush bursh1 = new SolidBrush(Color.White);
            Brush bursh2 = new SolidBrush(Color.Blue);
            Brush bursh3 = new SolidBrush(Color.Red);
            Brush bursh4 = new SolidBrush(Color.Green);
            Font font1 = new Font("Adobe Gothic Std", 8, FontStyle.Regular);
            Font font2 = new Font("Adobe Gothic Std", 7, FontStyle.Regular);

            PWidth = this.Width;
            PHeight = this.Height;
            clearing = true;
            // Refresh paints the panel at once, raising the Paint handler while clearing is true.
            ParentPanel.Refresh();
            clearing = false;
            g = ParentPanel.CreateGraphics();
            g.DrawRectangle(pen_W, new Rectangle(WLeft, WTop, WWidth, WHeight));
            //-----------	 ruler   ---------------
            int _Max = 0; int _Min = 0;
            // An empty dictionary yields key 0, so the window falls back to the default computed
            // from 0.
            getMinTMax(list.FirstOrDefault().Key, SelectPosition, out _Min, out _Max);
            for (int i = 0; i <= RulerLenght; i++)
            {
                Point p1 = new Point(i * WWidth / RulerLenght + WLeft, WHeight + WTop);//ruler1
                if (i % 10 == 0)
                {
                    Point p2 = new Point(i * WWidth / RulerLenght + WLeft, WHeight + WTop + 15);//ruler2
                    g.DrawLine(pen_L, p1, p2);
                    Point str1 = new Point(i * WWidth / RulerLenght + WLeft, WHeight + WTop + 6);
                    int n = _Min + i;
                    g.DrawString(n.ToString(), font1, bursh2, str1);
                }
                else
                {
                    Point p2 = new Point(i * WWidth / RulerLenght + WLeft, WHeight + WTop + 5);//ruler2
                    g.DrawLine(pen_L, p1, p2);
                }
            }
            //----------- data --------------
            foreach (var pair in list)
            {
                int count = 0;
                // A defect is kept when its start lies in the window, so a bar may run past the
                // window's right end.
                foreach (DefectData def in pair.Value.Where(d => d.StartPostion >= _Min && d.StartPostion <= _Max))
                {
                    Point[] p = GetPoint(def.StartPostion, def.Lenght, _Min, _Max);
                    Pen pen_D = new Pen(def.color, 1);
                    g.DrawLine(pen_D, p[0], p[1]);
                    Pen defpen = new Pen(Color.Red, 1);
                    Pen defpen2 = new Pen(Color.Red, 1);
                    var brsh = bursh3;
                    // The label is green only for the defect starting exactly at a positive
                    // SelectPosition.
                    if (def.StartPostion == SelectPosition && SelectPosition > 0)
                    {
                        brsh = bursh4;
                    }
                    // p holds the start, the end, and the points above the frame, on its top edge,
                    // on its bottom edge and below it. Even-counted defects get a tick above the
                    // frame with a dash-dot line to the top edge, and odd ones the same below. The
                    // label reads like "A0:200M" with "2M" on the next line.
                    if (count % 2 == 0)
                    {
                        g.DrawLine(defpen, p[2], p[3]);//  def ||
                        defpen2.DashStyle = DashStyle.DashDot;
                        g.DrawLine(defpen2, p[0], p[3]);
                        g.DrawString((def.DefectName + ":") + def.StartPostion + def.Unit + "\r\n" + def.Lenght + def.Unit, font2, brsh, p[2]);
                    }
                    else
                    {
                        g.DrawLine(defpen, p[4], p[5]);//  def --
                        defpen2.DashStyle = DashStyle.DashDot;
                        g.DrawLine(defpen2, p[0], p[4]);
                        g.DrawString((def.DefectName + ":") + def.StartPostion + def.Unit + "\r\n" + def.Lenght + def.Unit, font2, brsh, p[5]);
                    }
                    count++;
                    pen_D.Dispose(); defpen.Dispose(); defpen2.Dispose();
                }

            }
            foreach (IDisposable o in new IDisposable[] { g, pen_W, pen_L, bursh1, bursh2, bursh3, bursh4, font1, font2 })
                o.Dispose();
        }
        /// <summary>
        /// Centres the window on a positive position that lies left of the default middle, clamped
        /// at 0. Otherwise the window ends at the total length rounded up. With total 300 and width
        /// 40 the default is 260 to 300. Position 230 is below 280, so _Max = maxValue(250) = 250
        /// and _Min = 210. Position 10 gives 0 to 40.
        /// </summary>
        void getMinTMax(double TotalLenght, double postion, out int _Min, out int _Max)
        {
            if (postion > 0)
            {
                int lenght = maxValue(TotalLenght);
                _Max = lenght > RulerLenght ? lenght : RulerLenght;
                _Min = _Max - RulerLenght;
                if (postion < ((_Max - _Min) / 2) + _Min)
                {
                    _Max = maxValue((int)postion + ((_Max - _Min) / 2));
                    _Min = _Max - RulerLenght;
                    if (_Min < 0)
                    {
                        _Min = 0;
                        _Max = RulerLenght;
                    }
                }
            }
            else
            {
                int lenght = maxValue(TotalLenght);
                _Max = lenght > RulerLenght ? lenght : RulerLenght;
                _Min = _Max - RulerLenght;
            }
        }
        /// <summary>
        /// Rounds up to a multiple of ten and keeps positive multiples: 295 gives 300, 0 gives 10.
        /// </summary>
        int maxValue(double lenght)
        {
            int newlenght = 0;
            if (lenght % 10 == 0 && lenght > 0)
            {
                newlenght = (int)lenght;
            }
            else
            {
                newlenght = (((int)(lenght / 10) + 1) * 10);
            }
            return newlenght;
        }
        /// <summary>
        /// x = WWidth * (value - Min) / (Max - Min) + WLeft, truncated. With 660 pixels over 260 to
        /// 300, a start of 270 lands at 165 + 20 = 185.
        /// </summary>
        Point[] GetPoint(double StartPostion, double Lenght, int Min, int Max)
        {
            int X1 = (int)(WWidth * (StartPostion - Min) / (Max - Min)) + WLeft;
            int X2 = (int)(WWidth * ((StartPostion + Lenght) - Min) / (Max - Min)) + WLeft;
            int Y1 = WTop + WHeight / 2;
            int Tx = WTop - 15;
            int Tz = WTop;
            int Ty = WTop + WHeight + 15;
            int Tz2 = WTop + WHeight;
            Point p = new Point(X1, Y1);
            Point p2 = new Point(X2, Y1);
            Point p1 = new Point(X1, Tx);
            Point p3 = new Point(X1, Tz);
            Point p5 = new Point(X1, Tz2);
            Point p4 = new Point(X1, Ty);
            Point[] point = { p, p2, p1, p3, p5, p4 };
            return point;
        }
        /// <summary>
        /// Records the size, then draws the map again: a repaint erases what GDIImage drew.
        /// </summary>
        private void GDIRollingNew_Paint(object sender, PaintEventArgs e)
        {
            PWidth = this.Width;
            PHeight = this.Height;
            if (!clearing)
                GDIImage(_DefectDataList);
        }
    }
}
