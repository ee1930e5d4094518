// Example: one window with each control of ConfigControl, fed with a few made-up defects.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ConfigControl;

static class Program
{
    [STAThread]
    static void Main()
    {
        var defects = new List<DefectData>();
        foreach (var (name, start, length) in new[] { ("破洞", 12.0, 3.0), ("油污", 25.0, 5.0), ("断经", 41.5, 2.0), ("色差", 58.0, 10.0) })
            defects.Add(new DefectData { DefectName = name, StartPostion = start, Lenght = length, Unit = "M", color = Color.Black });

        var rolling = new GDIRolling { Location = new Point(10, 10) };
        var rollingNew = new GDIRollingNew(40) { Location = new Point(10, rolling.Bottom + 10) };

        var shapes = new List<DefectGraphData>
        {
            new DefectGraphData { DefectID = 1, DefectName = "划痕", graph = new Line { Type = GraphType.Line, StartX = 15, StartY = 10, EndX = 40, EndY = 60 } },
            new DefectGraphData { DefectID = 2, DefectName = "污渍", graph = new Circle { Type = GraphType.Circle, StartX = 90, StartY = 40, Lenght = 15 } },
            new DefectGraphData { DefectID = 3, DefectName = "破洞", graph = new Polygon { Type = GraphType.Polygon, PointF = new List<PointF> { new PointF(150, 20), new PointF(175, 35), new PointF(160, 70) } } },
        };
        foreach (var s in shapes) { s.color = Color.DarkBlue; s.Unit = "M"; s.RollingWidth = 80; }
        var graph = new GDIRollingGraph(230) { Location = new Point(10, rollingNew.Bottom + 10), Index = 2 };

        var card = new ConfigToolControl("GDIRolling", "1-100", "疵点图样式", "0 或 1-x，x 为标尺长度", 1) { Location = new Point(10, graph.Bottom + 10), Index = 1, FileName = "Config.xml" };
        card.SaveEvent += (saved, c) => Console.WriteLine("save " + c.varName + " = " + c.varValue);
        card.DeleteEvent += (deleted, c) => Console.WriteLine("delete " + c.varName);
        card.CloseEvent += (closed, c) => c.Parent.Controls.Remove(c);

        var wait = new LoadDataWait("同步数据中...") { Location = new Point(card.Right + 10, card.Top) };

        var label = new SKRolling("1号机", "2401-88", "A-1024", "120", "118.5", "样品卷", "M") { Location = new Point(rolling.Right + 10, 10) };
        label.SaveEvent += (ok, auto, c) => Console.WriteLine("print " + c.ProductsName + " " + c.ExcatLenght);
        label.NextEvent += (ok, c) => Console.WriteLine("next roll " + c.NumberOnly);

        var form = new Form { Text = "ConfigControl example", StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
        form.ClientSize = new Size(label.Right + 10, Math.Max(card.Bottom, label.Bottom) + 10);
        form.Controls.AddRange(new Control[] { rolling, rollingNew, graph, card, wait, label });
        // The roll maps draw when their data is set, as defects come in: so it is set once they are on screen.
        form.Shown += (sender, e) =>
        {
            Application.DoEvents();
            rolling.SelectPosition = 25;
            rolling.DefectDataList = new Dictionary<double, List<DefectData>> { { 70, defects } };
            rollingNew.SelectPosition = 41.5;
            rollingNew.DefectDataList = new Dictionary<double, List<DefectData>> { { 70, defects } };
            graph.DefectDataList = new Dictionary<double, List<DefectGraphData>> { { 200, shapes } };
        };
        Application.Run(form);
    }
}
