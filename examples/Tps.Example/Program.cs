using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Tps.Drawing;
using DRAVEVIO.Robotics.Tps.Windows.Forms;
using ContextMenu = DRAVEVIO.Robotics.Tps.Windows.Forms.ContextMenu;
using ListBox = DRAVEVIO.Robotics.Tps.Windows.Forms.ListBox;
using MenuItem = DRAVEVIO.Robotics.Tps.Windows.Forms.MenuItem;
using PictureBox = DRAVEVIO.Robotics.Tps.Windows.Forms.PictureBox;

/// <summary>
/// Shows the controls of DRAVEVIO.Robotics.Tps.Windows.Forms in one window: a TpsForm with its title and command
/// bar, a ListBox bound to a table, a BarGraph, a PictureBox with states and a context menu (right mouse button).
/// </summary>
static class Program
{
    static Bitmap Swatch(Color color)
    {
        Bitmap b = new Bitmap(48, 48);
        using (Graphics g = Graphics.FromImage(b))
            g.Clear(color);
        return b;
    }

    [STAThread]
    static void Main()
    {
        TpsForm form = new TpsForm { Text = "Roll 4711 - controls of the TPS library", Icon = TpsIcon.Info };
        Form host = new Form { Text = "Tps.Example", ClientSize = form.Size };

        Label label = new Label { Text = "Rolls of order 2024-118 (TpsFont.Font12b)", Font = TpsFont.Font12b, Bounds = new Rectangle(10, 35, 400, 25), Parent = form };

        DataTable rolls = new DataTable();
        rolls.Columns.Add("Name", typeof(string));
        rolls.Columns.Add("Length", typeof(int));
        rolls.Rows.Add("Roll 4711", 120);
        rolls.Rows.Add("Roll 4712", 85);
        rolls.Rows.Add("Roll 4713", 160);
        ListBox list = new ListBox { Bounds = new Rectangle(10, 65, 200, 200), Font = TpsFont.Font10, Parent = form };
        list.DisplayMember = "Name";
        list.ValueMember = "Length";
        list.DataSource = rolls;

        BarGraph bar = new BarGraph { Bounds = new Rectangle(230, 65, 60, 200), Maximum = 200, Font = TpsFont.Font9, Parent = form };
        PictureBox picture = new PictureBox { Bounds = new Rectangle(310, 65, 48, 48), Parent = form };
        picture.States.Add(new StateObject("short", Swatch(Color.Gold)));
        picture.States.Add(new StateObject("long", Swatch(Color.ForestGreen)));
        picture.UndefinedState = new StateObject(null, Swatch(Color.Firebrick));
        // The selected roll's length fills the bar and picks the picture's state.
        list.SelectedIndexChanged += (s, e) =>
        {
            bar.Value = (list.SelectedValue == null) ? 0 : (int)list.SelectedValue;
            picture.SelectedStateValue = (list.SelectedValue == null) ? null : (bar.Value < 100 ? "short" : "long");
        };

        ContextMenu menu = new ContextMenu();
        foreach (DataRow row in rolls.Rows)
        {
            MenuItem item = new MenuItem { Text = (string)row["Name"], Image = TpsIcon.ProgramPointerGreen };
            item.Click += (s, e) => list.SelectedValue = row["Length"];
            menu.MenuItems.Add(item);
        }
        menu.MenuItems.Add(new MenuItem { Text = "-" });
        menu.MenuItems.Add(new MenuItem { Text = "Checked", Checked = true });
        form.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) menu.Show(form, e.Location); };

        MenuItem view = new MenuItem { Text = "View" };
        view.MenuItems.Add(new MenuItem { Text = "Values", Checked = true });
        view.MenuItems.Add(new MenuItem { Text = "-" });
        view.MenuItems.Add(new MenuItem { Text = "Details", Enabled = false });
        MenuItem close = new MenuItem { Text = "Close" };
        close.Click += (s, e) => form.CloseMe();
        form.MainMenu.MenuItems.Add(view);
        form.MainMenu.MenuItems.Add(close);
        form.Closed += (s, e) => host.Close();

        form.ShowMe(host);
        list.SelectedIndex = 0;
        Application.Run(host);
    }
}
