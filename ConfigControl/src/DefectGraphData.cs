using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ConfigControl
{
    /// <summary>
    /// GDIRollingGraph 的一个疵点：X 为长度方向位置，Y 为幅宽方向位置（0..RollingWidth）
    /// </summary>
    public class DefectGraphData
    {
        public int DefectID { get; set; }
        public string DefectName { get; set; }
        public string Unit { get; set; }
        public Color color { get; set; }
        public double RollingWidth { get; set; }
        public Graph graph { get; set; }
    }

    public enum GraphType
    {
        Line,
        Circle,
        Polygon
    }

    /// <summary>
    /// 疵点形状；外接范围由各形状的几何数据算出
    /// </summary>
    public abstract class Graph
    {
        public GraphType Type { get; set; }
        public abstract double MinX { get; }
        public abstract double MaxX { get; }
        public abstract double MinY { get; }
        public abstract double MaxY { get; }
    }

    /// <summary>
    /// 线段：起点 (StartX, StartY) 到终点 (EndX, EndY)
    /// </summary>
    public class Line : Graph
    {
        public double StartX { get; set; }
        public double StartY { get; set; }
        public double EndX { get; set; }
        public double EndY { get; set; }
        public override double MinX { get { return System.Math.Min(StartX, EndX); } }
        public override double MaxX { get { return System.Math.Max(StartX, EndX); } }
        public override double MinY { get { return System.Math.Min(StartY, EndY); } }
        public override double MaxY { get { return System.Math.Max(StartY, EndY); } }
    }

    /// <summary>
    /// 圆：圆心 (StartX, StartY)，半径 Lenght
    /// </summary>
    public class Circle : Graph
    {
        public double StartX { get; set; }
        public double StartY { get; set; }
        public double Lenght { get; set; }
        public override double MinX { get { return StartX - Lenght; } }
        public override double MaxX { get { return StartX + Lenght; } }
        public override double MinY { get { return StartY - Lenght; } }
        public override double MaxY { get { return StartY + Lenght; } }
    }

    /// <summary>
    /// 多边形：顶点列表 PointF
    /// </summary>
    public class Polygon : Graph
    {
        public List<PointF> PointF { get; set; }
        public override double MinX { get { return PointF.Min(p => p.X); } }
        public override double MaxX { get { return PointF.Max(p => p.X); } }
        public override double MinY { get { return PointF.Min(p => p.Y); } }
        public override double MaxY { get { return PointF.Max(p => p.Y); } }
    }
}
