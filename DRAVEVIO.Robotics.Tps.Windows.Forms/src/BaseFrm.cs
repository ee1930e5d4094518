using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// Borderless popup form placed on the screen by CalcMenuRect when it is shown, and drawn by RecreateImage.
    /// </summary>
    internal abstract class BaseFrm : Form
    {
        protected Control _caller;
        protected SolidBrush _solidBrush;
        protected Pen _pen;
        /// <summary>
        /// Where the popup starts, in the caller's coordinates.
        /// </summary>
        protected Point _menuStartPoint;

        public BaseFrm(Control caller)
        {
            _caller = caller;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            DoubleBuffered = true;
        }

        protected abstract void RecreateImage(Graphics g);

        /// <summary>
        /// Returns the bounds of the popup in screen coordinates.
        /// </summary>
        protected abstract Rectangle CalcMenuRect(Graphics g);

        protected override void OnLoad(EventArgs e)
        {
            using (Graphics g = CreateGraphics())
            {
                Bounds = CalcMenuRect(g);
            }
            base.OnLoad(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            RecreateImage(e.Graphics);
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_solidBrush != null)
                {
                    _solidBrush.Dispose();
                    _solidBrush = null;
                }
                if (_pen != null)
                {
                    _pen.Dispose();
                    _pen = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
