using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace RalleRo.Tests.Tps
{
    /// <summary>
    /// Input and painting as Windows Forms hands them to a control.
    /// </summary>
    static class Ui
    {
        public static void Press(Control c, int x, int y)
        {
            Raise(c, "OnMouseDown", x, y);
            Raise(c, "OnMouseUp", x, y);
        }

        public static void Raise(Control c, string method, int x, int y)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        public static Bitmap Draw(Control c)
        {
            Bitmap b = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(b, new Rectangle(Point.Empty, c.Size));
            return b;
        }

        /// <summary>
        /// The newest open top-level window, e.g. a menu popup.
        /// </summary>
        public static Form LastForm()
        {
            return Application.OpenForms[Application.OpenForms.Count - 1];
        }
    }
}
