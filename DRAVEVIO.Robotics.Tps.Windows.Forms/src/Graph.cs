using System.Drawing;
using DRAVEVIO.Robotics.Tps.Windows.Forms.GraphInternal;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// The chart control: its parts (ViComponent) draw with its shared pen and brush and report their changes, which
    /// redraw it.
    /// </summary>
    internal class Graph : TpsControl
    {
        internal Pen _sharedPen = new Pen(Color.Black);
        internal SolidBrush _brush = new SolidBrush(Color.Black);

        internal void SubComponentChanged(ViComponent sender, string propertyName)
        {
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _sharedPen.Dispose();
                _brush.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
