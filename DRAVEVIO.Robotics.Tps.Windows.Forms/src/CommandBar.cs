using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// The bar along the bottom of a TpsForm that shows the items of its MainMenu in cells of equal width. A released
    /// item is clicked, or, when it holds items, opens them in a popup upwards.
    /// </summary>
    internal class CommandBar : Control
    {
        private MainMenu _menu;
        private int _pressedIndex;

        public CommandBar()
        {
            _menu = new MainMenu();
            _menu._commandBar = this;
            _menu.MenuItems.Change += new EventHandler(MenuItems_Change);
            _pressedIndex = -1;
            BackColor = Color.Silver;
            Size = new Size(639, 38);
        }

        public MainMenu Menu
        {
            get { return _menu; }
        }

        private void MenuItems_Change(object sender, EventArgs e)
        {
            Invalidate();
        }

        private Rectangle GetItemRect(int index)
        {
            int width = Width / _menu.MenuItems.Count;
            return new Rectangle(index * width, 0, width, Height);
        }

        private int GetIndex(int x)
        {
            if (_menu.MenuItems.Count == 0 || x < 0 || x >= Width)
                return -1;
            return Math.Min(x / (Width / _menu.MenuItems.Count), _menu.MenuItems.Count - 1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                for (int i = 0; i < _menu.MenuItems.Count; i++)
                {
                    MenuItem item = _menu.MenuItems[i];
                    Rectangle rc = GetItemRect(i);
                    if (i == _pressedIndex)
                    {
                        e.Graphics.FillRectangle(Brushes.White, rc);
                    }
                    brush.Color = item.Enabled ? ForeColor : Color.Gray;
                    // Read on each paint: a language change disposes the fonts TpsFont handed out before.
                    e.Graphics.DrawString(item.Text, TpsFont.CommandBarFont, brush, rc, format);
                    e.Graphics.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int index = GetIndex(e.X);
            if (index != -1 && _menu.MenuItems[index].Enabled)
            {
                _pressedIndex = index;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            int index = _pressedIndex;
            _pressedIndex = -1;
            Invalidate();
            // As in the popup, press and release must land on the same item.
            if (index != -1 && index == GetIndex(e.X))
            {
                MenuItem item = _menu.MenuItems[index];
                if (item.IsParent)
                {
                    Rectangle rc = GetItemRect(index);
                    MenuFrm frm = new MenuFrm(this, item, new Point(rc.X, 0), true, rc.Width);
                    frm.Font = TpsFont.CommandBarFont;
                    frm.LostFocus += new EventHandler(MenuLostFocus);
                    frm.Show();
                }
                else
                {
                    item.PerformClick();
                }
            }
            base.OnMouseUp(e);
        }

        private void MenuLostFocus(object sender, EventArgs e)
        {
            MenuFrm frm = (MenuFrm)sender;
            frm.LostFocus -= new EventHandler(MenuLostFocus);
            frm.Close();
        }
    }
}
