using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ConfigControl;
using Xunit;

// ConfigControl: the controls run on a real window under Xvfb; the roll maps are checked by the pixels they draw.
public class ConfigControlTests
{
    static void Pump(int ms = 300)
    {
        for (int t = 0; t < ms; t += 20) { Application.DoEvents(); Thread.Sleep(20); }
    }

    static Form Show(Control c)
    {
        var f = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = c.Size };
        f.Controls.Add(c);
        f.Show();
        Pump();
        return f;
    }

    static Bitmap Shot(Control c)
    {
        Pump();
        var r = c.RectangleToScreen(c.ClientRectangle);
        var b = new Bitmap(r.Width, r.Height);
        using (var g = Graphics.FromImage(b)) g.CopyFromScreen(r.Location, Point.Empty, r.Size);
        return b;
    }

    static bool Red(Color c) => c.R > c.G + 80 && c.R > c.B + 80;
    static bool Green(Color c) => c.G > c.R + 40 && c.G > c.B + 40;

    // pixels matching the test in the box x0..x1, y0..y1
    static int Count(Bitmap b, int x0, int x1, int y0, int y1, Func<Color, bool> test)
    {
        int n = 0;
        for (int x = Math.Max(x0, 0); x <= Math.Min(x1, b.Width - 1); x++)
            for (int y = Math.Max(y0, 0); y <= Math.Min(y1, b.Height - 1); y++)
                if (test(b.GetPixel(x, y))) n++;
        return n;
    }

    static DefectData Defect(string name, double start, double length) =>
        new DefectData { DefectName = name, StartPostion = start, Lenght = length, Unit = "M", color = Color.Black };

    [Fact]
    public void GDIRolling_marks_each_defect_at_its_place_and_highlights_the_selected_one()
    {
        var map = new GDIRolling();
        using (var f = Show(map))
        {
            map.SelectPosition = 50;
            map.DefectDataList = new Dictionary<double, List<DefectData>> { { 70, new List<DefectData> { Defect("A", 20, 5), Defect("B", 50, 5) } } };
            var b = Shot(map);
            // frame 30 px from the left, its width the control's less both margins in tens; the ruler is 0..70
            int w = (map.Width - 60) / 10 * 10, h = map.Height - 60, bottom = 20 + h;
            int xA = w * 20 / 70 + 30, xB = w * 50 / 70 + 30;
            // A (first) is marked above the frame in red, B (second) below it with a green label
            Assert.True(Count(b, xA, xA, 6, 19, Red) >= 12);
            Assert.True(Count(b, xB, xB, bottom + 1, bottom + 14, Red) >= 12);
            Assert.Equal(0, Count(b, xA - 1, xA + 1, bottom + 1, bottom + 14, Red));
            Assert.True(Count(b, xA, xA + 40, 0, 30, Red) > Count(b, xA, xA, 6, 19, Red));
            Assert.Equal(0, Count(b, 0, b.Width, 0, 19, Green));
            Assert.True(Count(b, xB, xB + 40, bottom + 15, b.Height, Green) > 5);
        }
    }

    [Fact]
    public void GDIRollingNew_shows_the_window_around_the_selected_position()
    {
        var map = new GDIRollingNew(40);
        using (var f = Show(map))
        {
            var roll = new Dictionary<double, List<DefectData>> { { 300, new List<DefectData> { Defect("A", 100, 2), Defect("B", 270, 2) } } };
            int w = map.Width - 40;
            // 100 selected: the window is 80..120, A in its middle and green, B outside it
            map.SelectPosition = 100;
            map.DefectDataList = roll;
            var b = Shot(map);
            int mid = w * 20 / 40 + 20;
            Assert.True(Count(b, mid, mid, 6, 19, Red) >= 12);
            Assert.True(Count(b, mid, mid + 40, 0, 30, Green) > 5);
            Assert.Equal(0, Count(b, 0, mid - 2, 0, b.Height, Red) + Count(b, mid + 45, b.Width, 0, b.Height, Red));
            // nothing selected: the window ends at the roll's end, 260..300, with B unhighlighted
            map.SelectPosition = 0;
            map.DefectDataList = roll;
            b = Shot(map);
            int xB = w * 10 / 40 + 20;
            Assert.True(Count(b, xB, xB, 6, 19, Red) >= 12);
            Assert.Equal(0, Count(b, 0, b.Width, 0, b.Height, Green));
        }
    }

    static DefectGraphData Shape(int id, string name, Graph graph) =>
        new DefectGraphData { DefectID = id, DefectName = name, graph = graph, color = Color.Magenta, RollingWidth = 80, Unit = "M" };

    static bool Magenta(Color c) => c.R > 150 && c.B > 150 && c.G < 100;

    [Fact]
    public void GDIRollingGraph_draws_each_shape_across_the_width_and_highlights_the_indexed_one()
    {
        var map = new GDIRollingGraph(230);
        using (var f = Show(map))
        {
            map.Index = 8;
            map.DefectDataList = new Dictionary<double, List<DefectGraphData>> { { 200, new List<DefectGraphData> {
                Shape(7, "L", new Line { Type = GraphType.Line, StartX = 20, StartY = 10, EndX = 40, EndY = 70 }),
                Shape(8, "C", new Circle { Type = GraphType.Circle, StartX = 150, StartY = 40, Lenght = 10 }) } } };
            var b = Shot(map);
            // window 0..230 over the frame's width; y runs 0..80 over its height
            int w = map.Width - 40, h = map.Height - 60;
            Func<double, int> X = x => (int)(w * x / 230) + 20;
            Func<double, int> Y = y => 20 + (int)(h * y / 80);
            Assert.True(Count(b, X(20) - 1, X(20) + 1, Y(10) - 1, Y(10) + 1, Magenta) > 0);
            Assert.True(Count(b, X(40) - 1, X(40) + 1, Y(70) - 1, Y(70) + 1, Magenta) > 0);
            Assert.True(Count(b, X(140) - 1, X(140) + 1, Y(40) - 2, Y(40) + 2, Magenta) > 0);
            Assert.True(Count(b, X(160) - 1, X(160) + 1, Y(40) - 2, Y(40) + 2, Magenta) > 0);
            Assert.Equal(0, Count(b, X(145), X(155), Y(40) - 2, Y(40) + 2, Magenta));
            // the line (first) is labelled above in red, the circle (second, indexed) below in green
            Assert.True(Count(b, X(20), X(20) + 20, 0, 19, Red) > 5);
            Assert.Equal(0, Count(b, 0, b.Width, 0, 19, Green));
            Assert.True(Count(b, X(150), X(150) + 20, 20 + h + 15, b.Height, Green) > 5);
        }
    }

    [Fact]
    public void GDIRollingGraph_without_a_defect_of_its_index_shows_the_roll_end()
    {
        var map = new GDIRollingGraph(230);
        using (var f = Show(map))
        {
            // Index stays 0, which no defect here has: the window is 70..300, as with nothing selected
            map.DefectDataList = new Dictionary<double, List<DefectGraphData>> { { 300, new List<DefectGraphData> {
                Shape(7, "L", new Line { Type = GraphType.Line, StartX = 100, StartY = 10, EndX = 120, EndY = 70 }) } } };
            var b = Shot(map);
            int x = (int)((map.Width - 40) * 30 / 230.0) + 20, y = 20 + (map.Height - 60) * 10 / 80;
            Assert.True(Count(b, x - 1, x + 1, y - 1, y + 1, Magenta) > 0);
        }
    }

    [Fact]
    public void Roll_maps_draw_their_defects_again_after_being_covered()
    {
        var roll = new Dictionary<double, List<DefectData>> { { 30, new List<DefectData> { Defect("A", 20, 5) } } };
        var graph = new GDIRollingGraph(230) { Index = -1 };
        foreach (var map in new Control[] { new GDIRolling(), new GDIRollingNew(40), graph })
            using (var f = Show(map))
            {
                if (map is GDIRollParent p) p.DefectDataList = roll;
                else graph.DefectDataList = new Dictionary<double, List<DefectGraphData>> { { 200, new List<DefectGraphData> {
                    Shape(1, "L", new Line { Type = GraphType.Line, StartX = 100, StartY = 10, EndX = 120, EndY = 70 }) } } };
                Assert.True(Count(Shot(map), 0, map.Width, 0, map.Height, Red) >= 12);
                using (Show(new Label { Size = map.Size })) { }
                Assert.True(Count(Shot(map), 0, map.Width, 0, map.Height, Red) >= 12);
            }
    }

    [Fact]
    public void GDIRollingGraph_repaints_the_data_given_before_it_was_shown()
    {
        var map = new GDIRollingGraph(230) { Index = -1 };
        map.DefectDataList = new Dictionary<double, List<DefectGraphData>> { { 200, new List<DefectGraphData> {
            Shape(1, "P", new Polygon { Type = GraphType.Polygon, PointF = new List<PointF> { new PointF(100, 10), new PointF(120, 10), new PointF(110, 70) } }) } } };
        using (var f = Show(map))
        {
            map.Refresh();
            var b = Shot(map);
            int x = (int)((map.Width - 40) * 100 / 230.0) + 20, y = 20 + (map.Height - 60) * 10 / 80;
            Assert.True(Count(b, x - 1, x + 1, y - 1, y + 1, Magenta) > 0);
        }
    }

    static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

    [Fact]
    public void ConfigToolControl_shows_an_entry_and_hands_back_the_edited_value_on_save()
    {
        var card = new ConfigToolControl("GDIRolling", "1-100", "样式", "0 或 1-x", 1) { FileName = "Config.xml" };
        var saved = new List<string>();
        card.SaveEvent += (ok, c) => saved.Add(c.varName + "=" + c.varValue + ";" + c.Remark + ";" + c.LoadType);
        using (var f = Show(card))
        {
            Assert.Equal("GDIRolling", Find<Label>(card, "lvarName").Text);
            Assert.False(Find<TextBox>(card, "tvarName").Visible);
            var value = Find<TextBox>(card, "tvarValue");
            Assert.Equal("1-100", value.Text);
            value.Text = "1-80";
            Assert.Equal(Color.FromArgb(62, 122, 149), card.BackColor);
            Find<Button>(card, "button1").PerformClick();
            Assert.Equal(new[] { "GDIRolling=1-80;样式;1" }, saved);
            Assert.Equal(Color.FromArgb(134, 176, 193), card.BackColor);
            Assert.Equal(2, card.LoadType);
            // the status dot shows the grade: 2 is blue
            var dot = Rectangle.Intersect(Find<Label>(card, "labelConn").Bounds, card.ClientRectangle);
            var b = Shot(card);
            Assert.True(Count(b, dot.Left, dot.Right - 1, dot.Top, dot.Bottom - 1, c => c.B > c.R + 80 && c.B > c.G + 80) > 20);
            // back to the default value, spaces aside: graded unchanged
            value.Text = " 1-100 ";
            Find<Button>(card, "button1").PerformClick();
            Assert.Equal(3, card.LoadType);
        }
    }

    [Fact]
    public void ConfigToolControl_new_entry_hands_back_the_typed_name_and_closes()
    {
        var card = new ConfigToolControl();
        string saved = null; bool closed = false;
        card.SaveEvent += (ok, c) => saved = c.varName + "=" + c.varValue;
        card.CloseEvent += (ok, c) => closed = ok;
        using (var f = Show(card))
        {
            Assert.True(Find<Button>(card, "button2").Visible);
            Find<TextBox>(card, "tvarName").Text = "PrintCount";
            Find<TextBox>(card, "tvarValue").Text = "2";
            Find<Button>(card, "button1").PerformClick();
            Assert.Equal("PrintCount=2", saved);
            Find<Button>(card, "button2").PerformClick();
            Assert.True(closed);
        }
    }

    [Fact]
    public void LoadDataWait_shows_its_message_and_picture()
    {
        var wait = new LoadDataWait("导出中...");
        Assert.Equal("导出中...", Find<Label>(wait, "label1").Text);
        Assert.NotNull(Find<PictureBox>(wait, "pictureBox1").Image);
    }

    [Fact]
    public void SKRolling_prints_the_roll_and_starts_the_next()
    {
        var panel = new SKRolling("3号机", "PO-7", "A-1024", "120", "118.5", "", "码");
        var printed = new List<string>();
        string next = null;
        panel.SaveEvent += (ok, auto, c) => printed.Add(c.machinNumber + " " + c.ProductsName + " " + c.ProductNumber + " " + c.ExcatLenght + " " + auto);
        panel.NextEvent += (ok, c) => next = c.NumberOnly;
        using (var f = Show(panel))
        {
            Assert.Equal("码", Find<Label>(panel, "lblUnit").Text);
            Find<Button>(panel, "save").PerformClick();
            Assert.Equal(new[] { "3号机 PO-7 A-1024 118.5 False" }, printed);
            string first = panel.NumberOnly;
            Thread.Sleep(5);
            panel.CurrentStatus = 1;
            Assert.NotNull(next);
            Assert.NotEqual(first, next);
            Assert.Equal("0", panel.ExcatLenght);
        }
    }

    [Fact]
    public void SKRolling_auto_print_keeps_the_last_length_when_the_meter_returns_to_zero_and_prints_it()
    {
        var panel = new SKRolling("3号机", "PO-7", "A-1024", "120", "", "", "M");
        var printed = new List<string>();
        panel.SaveEvent += (ok, auto, c) => printed.Add(c.ExcatLenght + " " + auto);
        using (var f = Show(panel))
        {
            Find<CheckBox>(panel, "autoPrint").Checked = true;
            Assert.False(Find<Button>(panel, "save").Enabled);
            panel.ComLenght = "35.5";
            panel.ComLenght = "0";
            Assert.Equal("35.5", panel.ExcatLenght);
            Pump(7500);
            Assert.Equal(new[] { "35.5 True" }, printed);
        }
    }

    [Fact]
    public void SKRolling_auto_print_passes_over_a_length_that_is_not_a_number()
    {
        var panel = new SKRolling("3号机", "PO-7", "A-1024", "120", "", "", "M");
        var printed = new List<string>();
        panel.SaveEvent += (ok, auto, c) => printed.Add(c.ExcatLenght);
        using (var f = Show(panel))
        {
            Find<CheckBox>(panel, "autoPrint").Checked = true;
            // the meter reads 0 while the length box is still empty
            panel.ComLenght = "0";
            Pump(7500);
            Assert.Empty(printed);
        }
    }
}
