using System;
using System.Drawing;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// Represents an item of a MainMenu or ContextMenu; an item with items of its own opens them as a submenu.
    /// </summary>
    public class MenuItem : Menu
    {
        internal Menu _parent;
        /// <summary>
        /// Set for a separator, that is an item with the text "-".
        /// </summary>
        internal bool _break;
        /// <summary>
        /// Row position in the popup, recorded when the popup draws the item.
        /// </summary>
        internal int _top;
        internal int _height;
        private string _text = string.Empty;

        public event EventHandler Click;

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                _break = (value == "-");
            }
        }

        public Image Image { get; set; }

        /// <summary>
        /// Shown instead of Image while the item is Pressed.
        /// </summary>
        public Image ImageSelected { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Checked { get; set; }

        public bool Pressed { get; set; }

        /// <summary>
        /// Position of the item in its parent's MenuItems, or -1 without a parent.
        /// </summary>
        public int Index
        {
            get { return (_parent == null) ? -1 : _parent.MenuItems.IndexOf(this); }
        }

        /// <summary>
        /// Raises the Click event.
        /// </summary>
        public void PerformClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }
}
