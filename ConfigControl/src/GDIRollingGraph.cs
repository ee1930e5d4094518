/*
 * Draws a strip map of defect shapes (lines, circles and polygons) over a window of positions,
 * with a ruler along the bottom. Assigning DefectDataList stores the data and calls GDIImage.
 * GDIImage picks the window with getMinTMax, draws the ruler, then maps each shape that lies
 * wholly inside the window to panel pixels through one of the GetPoint overloads and adds a marker
 * and a label. The picture is drawn on a CreateGraphics surface, so the Paint handlers redraw it
 * from the stored data after every repaint. Load draws the empty frame and, when no data is set,
 * loads a built-in sample set.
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
    public partial class GDIRollingGraph : UserControl
    {
        /// <summary>
        /// Margins in pixels from the control edges to the frame; the GetPoint overloads put their
        /// marker points 15 pixels above and below the frame measured from these.
        /// </summary>
        int WTop = 20;
        int WLeft = 20;
        /// <summary>
        /// These are set from the control size at Load, in GDIImage and in the Paint handler. Until
        /// then they are zero, so the frame size is negative.
        /// </summary>
        int PWidth { get; set; }
        int PHeight { get; set; }
        /// <summary>
        /// Frame width is the control width less a 20-pixel margin on each side, so a 700-pixel
        /// control gives 660.
        /// </summary>
        int WWidth { get { return (PWidth - 2 * WLeft); } }
        /// <summary>
        /// Frame height is the control height less both 20-pixel margins and 20 more below for the
        /// ruler, so 150 gives 90.
        /// </summary>
        int WHeight { get { return (PHeight - 2 * WTop - 20); } }
        /// <summary>
        /// True while GDIImage clears the panel, so the Paint that this raises does not draw again.
        /// </summary>
        bool clearing;

        /// <summary>
        /// Width of the visible window in data units, and the number of ruler ticks. Max - Min
        /// always equals it and tick and shape positions divide by it, so it must be non-zero.
        /// </summary>
        int RulerLenght = 230;
        private int _Index = 0;
        /// <summary>
        /// DefectID of the selected defect: getMinTMax centres the window on it and its label is
        /// drawn green. A negative value means nothing is selected.
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        /// <summary>
        /// Kept so the Paint handlers can redraw the same data. Only the first key sets the
        /// window's total length, but the defects under every key are drawn.
        /// </summary>
        Dictionary<double, List<DefectGraphData>> _DefectDataList = null;
        /// <summary>
        /// Write-only: setting it stores the data and draws it at once.
        /// </summary>
        public Dictionary<double, List<DefectGraphData>> DefectDataList
        {
            set
            {
                _DefectDataList = value;
                GDIImage(value);
            }
        }
        /// <summary>
        /// Takes the window width in data units; the parameterless constructor keeps 230.
        /// </summary>
        public GDIRollingGraph(int _RulerLenght)
        {
            InitializeComponent();
            RulerLenght = _RulerLenght;
        }
        public GDIRollingGraph()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds five grey sample defects with rolling width 80: a line, two circles and two
        /// polygons. They go under a total length of 300 and are assigned through DefectDataList,
        /// so they are drawn.
        /// </summary>
        void getData()
        {
            List<DefectGraphData> DG = new List<DefectGraphData>();
            for (int i = 0; i < 5; i++)
            {
                DefectGraphData def = new DefectGraphData();
                def.DefectID = i;
                def.color = Color.FromArgb((123), (123), (123));
                def.DefectName = "A" + i;
                def.Unit = "M";
                def.RollingWidth = 80;
                Graph graph = null;
                #region test data
                if (i == 0)//line
                {
                    Line line = new Line();
                    line.StartX = 10;
                    line.StartY = 5;
                    line.EndX = 35;
                    line.EndY = 15;
                    line.Type = GraphType.Line;
                    graph = line;
                }
                else if (i == 1)//circle
                {
                    Circle circle = new Circle();
                    circle.StartX = 30;
                    circle.StartY = 30;
                    circle.Lenght = 20;
                    circle.Type = GraphType.Circle;
                    graph = circle;
                }
                else if (i == 2)//circle
                {
                    Circle circle = new Circle();
                    circle.StartX = 200;
                    circle.StartY = 50;
                    circle.Lenght = 25;
                    circle.Type = GraphType.Circle;
                    graph = circle;
                }
                else if (i == 3)
                {
                    Polygon polygon = new Polygon();
                    List<PointF> listpoint = new List<PointF>();

                    // Point values convert implicitly to PointF when added to the list.
                    Point p = new Point();
                    p.X = 80;
                    p.Y = 50;
                    Point p1 = new Point();
                    p1.X = 90;
                    p1.Y = 25;
                    Point p2 = new Point();
                    p2.X = 85;
                    p2.Y = 60;
                    listpoint.Add(p);
                    listpoint.Add(p1);
                    listpoint.Add(p2);
                    polygon.Type = GraphType.Polygon;
                    polygon.PointF = listpoint;
                    graph = polygon;
                }
                else if (i == 4)
                {
                    Polygon polygon = new Polygon();
                    List<PointF> listpoint = new List<PointF>();
                    Point p = new Point();
                    p.X = 150;
                    p.Y = 50;
                    Point p1 = new Point();
                    p1.X = 168;
                    p1.Y = 25;
                    Point p2 = new Point();
                    p2.X = 173;
                    p2.Y = 60;
                    Point p3 = new Point();
                    p3.X = 165;
                    p3.Y = 55;
                    Point p4 = new Point();
                    p4.X = 155;
                    p4.Y = 50;


                    listpoint.Add(p);
                    listpoint.Add(p1);
                    listpoint.Add(p2);
                    listpoint.Add(p3);
                    listpoint.Add(p4);
                    polygon.Type = GraphType.Polygon;
                    polygon.PointF = listpoint;
                    graph = polygon;
                }
                #endregion
                def.graph = graph;
                DG.Add(def);
            }
            Dictionary<double, List<DefectGraphData>> list = new Dictionary<double, List<DefectGraphData>>();
            list.Add(300, DG);
            DefectDataList = list;
        }
        /// <summary>
        /// Redraws everything from scratch: it captures the size, clears the panel, then draws the
        /// frame and the ruler for the window from getMinTMax, then each defect inside that window.
        /// The per-defect pens are disposed on each pass, and the shared objects together at the
        /// end.
        /// </summary>
        void GDIImage(Dictionary<double, List<DefectGraphData>> list)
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
            // Refresh paints the panel at once, which raises the Paint handler while clearing is
            // still true.
            ParentPanel.Refresh();
            clearing = false;
            g = ParentPanel.CreateGraphics();
            g.DrawRectangle(pen_W, new Rectangle(WLeft, WTop, WWidth, WHeight));
            //-----------	 ruler   ---------------
            int _Max = 0; int _Min = 0;
            // An empty dictionary gives key 0 and a null list. maxValue(0) is 10, so the window
            // becomes 0 to RulerLenght with no defect found.
            getMinTMax(list.FirstOrDefault().Key, Index, out _Min, out _Max, list.FirstOrDefault().Value);
            // One tick per data unit. x is i * WWidth / RulerLenght in integer arithmetic, so with
            // 660 pixels and 230 units, tick 10 lands at 28 + 20 = 48.
            for (int i = 0; i <= RulerLenght; i++)
            {
                Point p1 = new Point(i * WWidth / RulerLenght + WLeft, WHeight + WTop);//ruler1
                // Every tenth tick is 15 pixels long and labelled with its position _Min + i; the
                // rest are 5 long.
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
                // Only shapes lying wholly inside the window are drawn. count restarts for each
                // key, so labels alternate above and below the frame within each list.
                foreach (DefectGraphData def in pair.Value.Where(d => d.graph.MinX >= _Min && d.graph.MaxX <= _Max))
                {
                    Pen pen_D = new Pen(def.color, 1);

                    // If the type matches no case, these five default points at the origin are
                    // used for the marker.
                    Point[] p = new Point[5];
                    switch (def.graph.Type)
                    {
                        case GraphType.Line:
                            #region
                            Line line = (Line)def.graph;
                            Point[] line_p = GetPoint(line.StartX, line.StartY, line.EndX, line.EndY, def.RollingWidth, _Min, _Max);
                            // Entries 4 and 5 are the scaled start and end of the line; entries 0
                            // to 3 are the marker points at the start's x.
                            g.DrawLine(pen_D, line_p[4], line_p[5]);
                            p = new Point[] { line_p[0], line_p[1], line_p[2], line_p[3], line_p[4] };
                            #endregion
                            break;
                        case GraphType.Circle:
                            #region
                            Circle circle = (Circle)def.graph;
                            Point[] circle_p = GetPoint(circle.StartX, circle.StartY, circle.Lenght, def.RollingWidth, _Min, _Max);
                            // Entry 5 is the scaled corner (centre minus radius) and entry 4 is
                            // the centre, so the box is twice their difference. The two axes scale
                            // differently, which gives an ellipse.
                            g.DrawEllipse(pen_D, circle_p[5].X, circle_p[5].Y, (circle_p[4].X - circle_p[5].X) * 2, (circle_p[4].Y - circle_p[5].Y) * 2);
                            p = new Point[] { circle_p[0], circle_p[1], circle_p[2], circle_p[3], circle_p[4] };
                            #endregion
                            break;
                        case GraphType.Polygon:
                            #region
                            Polygon polygon = (Polygon)def.graph;
                            // The marker goes at the centre of the polygon's bounding box. Entry 1
                            // holds the scaled vertices and entry 0 the marker points.
                            List<Point>[] polygon_p = GetPoint(polygon.PointF, polygon.MinX + (polygon.MaxX - polygon.MinX) / 2, polygon.MinY + (polygon.MaxY - polygon.MinY) / 2, def.RollingWidth, _Min, _Max);
                            g.DrawPolygon(pen_D, polygon_p[1].ToArray());
                            p = polygon_p[0].ToArray();
                            #endregion
                            break;
                    }
                    Pen defpen = new Pen(Color.Red, 1);
                    Pen defpen2 = new Pen(Color.Red, 1);
                    var brsh = bursh3;
                    // The selected defect's label is green; every other label is red.
                    if (def.DefectID == Index && Index >= 0)
                    {
                        brsh = bursh4;
                    }
                    // p holds, in order, a point above the frame, one on its top edge, one on its
                    // bottom edge, one below it, and the shape anchor. Even-counted defects get a
                    // solid tick above the frame, a dash-dot line from the anchor up to the top
                    // edge, and the name at the upper end. Odd-counted ones get the same below the
                    // frame.
                    if (count % 2 == 0)
                    {
                        g.DrawLine(defpen, p[0], p[1]);
                        defpen2.DashStyle = DashStyle.DashDot;
                        g.DrawLine(defpen2, p[4], p[1]);
                        g.DrawString(def.DefectName, font2, brsh, p[0]);
                    }
                    else
                    {
                        g.DrawLine(defpen, p[2], p[3]);
                        defpen2.DashStyle = DashStyle.DashDot;
                        g.DrawLine(defpen2, p[4], p[2]);
                        g.DrawString(def.DefectName, font2, brsh, p[3]);
                    }
                    count++;
                    pen_D.Dispose(); defpen.Dispose(); defpen2.Dispose();
                }

            }
            foreach (IDisposable o in new IDisposable[] { g, pen_W, pen_L, bursh1, bursh2, bursh3, bursh4, font1, font2 })
                o.Dispose();
        }
        /// <summary>
        /// Chooses the window, always RulerLenght units wide. By default the window ends at the
        /// total length rounded up by maxValue, or at RulerLenght if that is larger. When the
        /// selected defect's centre lies left of the window's middle, the window moves so that
        /// centre sits about in the middle, clamped at 0.
        /// </summary>
        void getMinTMax(double TotalLenght, int Index, out int _Min, out int _Max, List<DefectGraphData> List)
        {
            if (Index >= 0)
            {
                int lenght = maxValue(TotalLenght);
                _Max = lenght > RulerLenght ? lenght : RulerLenght;
                _Min = _Max - RulerLenght;
                // With no defect of that DefectID (or no list) DG is null, and the window stays
                // at the end as with nothing selected.
                DefectGraphData DG = List?.Where(d => d.DefectID == Index).FirstOrDefault();
                double center = DG == null ? _Max : DG.graph.MinX + ((DG.graph.MaxX - DG.graph.MinX) / 2);
                // With total 300 and width 230 the default window is 70 to 300 with middle 185. A
                // centre of 160 gives _Max = maxValue(275) = 280 and _Min = 50. A centre of 100
                // gives 220 and -10, which is clamped to 0 to 230. A centre of 200 leaves the
                // window unchanged.
                if (center < ((_Max - _Min) / 2) + _Min)
                {
                    _Max = maxValue((int)center + ((_Max - _Min) / 2));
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
        /// Rounds up to a multiple of ten and keeps positive multiples: 300 stays 300, 295 gives
        /// 300, 300.5 gives 310, and 0 gives 10.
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
        /// Maps a start and a length to both ends at mid-height, followed by the markers at the
        /// start's x: above the frame, top edge, bottom edge, below.
        /// </summary>
        Point[] GetPoint(double StartPostion, double Lenght, int Min, int Max)
        {
            // x = WWidth * (value - Min) / (Max - Min) + WLeft, truncated. With 660 pixels over 70
            // to 300, position 100 lands at 86 + 20 = 106.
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
        /// x scales as in the other overloads, and y as WTop + WHeight * y / RWidth, so with height
        /// 90 and width 80 a y of 5 lands at 25. Returns the four markers at the start's x, then
        /// the start and the end.
        /// </summary>
        Point[] GetPoint(double X1, double Y1, double X2, double Y2, double RWidth, int Min, int Max)
        {
            int X = (int)(WWidth * (X1 - Min) / (Max - Min)) + WLeft;
            int X2_1 = (int)(WWidth * (X2 - Min) / (Max - Min)) + WLeft;
            int Y = WTop + (int)(WHeight * Y1 / RWidth);
            int Y2_1 = WTop + (int)(WHeight * Y2 / RWidth);
            int Tx = WTop - 15;
            int Tz = WTop;
            int Ty = WTop + WHeight + 15;
            int Tz2 = WTop + WHeight;
            Point p = new Point(X, Y);
            Point p2 = new Point(X2_1, Y2_1);
            Point p1 = new Point(X, Tx);
            Point p3 = new Point(X, Tz);
            Point p5 = new Point(X, Tz2);
            Point p4 = new Point(X, Ty);
            Point[] point = { p1, p3, p5, p4, p, p2 };
            return point;
        }
        /// <summary>
        /// X1, Y1 is the centre and RLenght the radius, in data units. Over 0 to 230 with 660 by 90
        /// pixels and width 80, centre (30, 30) with radius 20 maps to (106, 53) with corner (48,
        /// 31), so GDIImage draws a 116 by 44 ellipse.
        /// </summary>
        Point[] GetPoint(double X1, double Y1, double RLenght, double RWidth, int Min, int Max)
        {
            int X = (int)(WWidth * (X1 - RLenght - Min) / (Max - Min)) + WLeft;
            int Y = WTop + (int)(WHeight * ((Y1 - RLenght)) / RWidth);
            int X1_1 = (int)(WWidth * (X1 - Min) / (Max - Min)) + WLeft;
            int Y1_1 = WTop + (int)(WHeight * Y1 / RWidth);
            int Tx = WTop - 15;
            int Tz = WTop;
            int Ty = WTop + WHeight + 15;
            int Tz2 = WTop + WHeight;
            Point p1 = new Point(X, Y);
            Point p2 = new Point(X1_1, Y1_1);
            Point p3 = new Point(X1_1, Tx);
            Point p4 = new Point(X1_1, Tz);
            Point p5 = new Point(X1_1, Tz2);
            Point p6 = new Point(X1_1, Ty);
            Point[] point = { p3, p4, p5, p6, p2, p1 };
            return point;
        }
        /// <summary>
        /// (X, Y) is the marker anchor. The first list holds the four markers and the scaled
        /// anchor, and the second holds each vertex scaled the same way.
        /// </summary>
        List<Point>[] GetPoint(List<PointF> PointF, double X, double Y, double RWidth, int Min, int Max)
        {
            int X1 = (int)(WWidth * (X - Min) / (Max - Min)) + WLeft;
            int Y1 = WTop + (int)(WHeight * Y / RWidth);
            int Tx = WTop - 15;
            int Tz = WTop;
            int Ty = WTop + WHeight + 15;
            int Tz2 = WTop + WHeight;
            Point p = new Point(X1, Tx);
            Point p1 = new Point(X1, Tz);
            Point p2 = new Point(X1, Tz2);
            Point p3 = new Point(X1, Ty);
            Point p4 = new Point(X1, Y1);
            List<Point> ListP1 = new List<Point>();
            ListP1.Add(p);
            ListP1.Add(p1);
            ListP1.Add(p2);
            ListP1.Add(p3);
            ListP1.Add(p4);
            List<Point> ListP2 = new List<Point>();
            foreach (PointF pf in PointF)
            {
                int X3 = (int)(WWidth * ((double)pf.X - Min) / (Max - Min)) + WLeft;
                int Y2 = WTop + (int)(WHeight * pf.Y / RWidth);
                ListP2.Add(new Point(X3, Y2));
            }
            List<Point>[] Plist = { ListP1, ListP2 };
            return Plist;
        }


        /// <summary>
        /// Draws the empty frame, then loads the sample data, whose setter draws it, unless the
        /// caller has given data already. Takes the size too: under Mono the docked panel covers
        /// the control, whose own Paint then never comes.
        /// </summary>
        private void GDIRollingGraph_Load(object sender, EventArgs e)
        {
            PWidth = this.Width;
            PHeight = this.Height;
            Graphics g;
            Pen pen_W = new Pen(Color.Black, 1);
            Brush bursh1 = new SolidBrush(Color.White);
            g = ParentPanel.CreateGraphics();
            g.DrawRectangle(pen_W, new Rectangle(WLeft, WTop, WWidth, WHeight));
            g.Dispose(); pen_W.Dispose(); bursh1.Dispose();
            if (_DefectDataList == null)
                getData();
        }
        /// <summary>
        /// The size must be captured before drawing, because the frame depends on it. Also
        /// handles the docked panel's Paint: the panel covers the control, whose own Paint does
        /// not come when it is uncovered (under Mono not at all).
        /// </summary>
        private void GDIRollingGraph_Paint(object sender, PaintEventArgs e)
        {
            PWidth = this.Width;
            PHeight = this.Height;
            if (!clearing)
                GDIImage(_DefectDataList);
        }
    }

}
