using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Tps.Drawing;
using DRAVEVIO.Robotics.Tps.Globalization;
using DRAVEVIO.Robotics.Tps.Windows.Forms;
using Xunit;
using ListBox = DRAVEVIO.Robotics.Tps.Windows.Forms.ListBox;
using PictureBox = DRAVEVIO.Robotics.Tps.Windows.Forms.PictureBox;

namespace RalleRo.Tests.Tps
{
    public class ControlTests
    {
        const string LongTitle = "Inspection of roll 4711 for order 2024-118, width 160 cm, grade A";

        static ListBox Bound(DataTable table)
        {
            ListBox box = new ListBox();
            IntPtr handle = box.Handle; // Mono keeps a selection only once the list has a window
            box.DisplayMember = "Name";
            box.ValueMember = "Id";
            box.DataSource = table;
            return box;
        }

        static DataTable Table(params object[] rows)
        {
            DataTable t = new DataTable();
            t.Columns.Add("Name", typeof(string));
            t.Columns.Add("Id", rows[1].GetType());
            for (int i = 0; i < rows.Length; i += 2)
                t.Rows.Add(rows[i], rows[i + 1]);
            return t;
        }

        [Fact]
        public void A_bound_ListBox_shows_the_display_member_and_selects_by_value()
        {
            ListBox box = Bound(Table("Red", 1, "Green", 2, "Blue", 3));
            Assert.Equal(new[] { "Red", "Green", "Blue" }, box.Items.Cast<ListViewItem>().Select(i => i.Text));

            List<string> changed = new List<string>();
            box.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            box.SelectedValue = 2;
            Assert.Equal(1, box.SelectedIndex);
            Assert.Contains("SelectedValue", changed);

            box.SelectedIndex = 2;
            Assert.Equal(3, box.SelectedValue);
        }

        [Fact]
        public void A_ListBox_value_matches_by_its_text_or_boolean_form_and_else_clears_the_selection()
        {
            ListBox box = Bound(Table("Off", false, "On", true));
            box.SelectedValue = "TRUE";
            Assert.Equal(1, box.SelectedIndex);

            box.SelectedValue = "maybe";
            Assert.Equal(-1, box.SelectedIndex);
            Assert.Null(box.SelectedValue);
        }

        [Fact]
        public void BarGraph_fills_its_bar_up_to_the_value()
        {
            BarGraph bar = new BarGraph { ValuePlacement = BarValuePlacement.None, Value = 50 };
            using (Bitmap b = Ui.Draw(bar))
            {
                Assert.Equal(bar.BarColor.ToArgb(), b.GetPixel(10, 110).ToArgb());
                Assert.Equal(bar.BackColor.ToArgb(), b.GetPixel(10, 40).ToArgb());
            }
            bar.Value = 90;
            using (Bitmap b = Ui.Draw(bar))
                Assert.Equal(bar.BarColor.ToArgb(), b.GetPixel(10, 40).ToArgb());
            // A reading above Maximum fills the bar, not the value's strip above it.
            bar.ValuePlacement = BarValuePlacement.Top;
            bar.Value = 150;
            using (Bitmap b = Ui.Draw(bar))
                Assert.Equal(bar.BackColor.ToArgb(), b.GetPixel(10, 1).ToArgb());
        }

        [Fact]
        public void BarGraph_keeps_Minimum_at_most_Maximum_and_caps_Precision()
        {
            BarGraph bar = new BarGraph();
            List<string> changed = new List<string>();
            bar.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            bar.Minimum = 150;
            Assert.Equal(150, bar.Maximum);
            bar.Maximum = 20;
            Assert.Equal(20, bar.Minimum);
            Assert.Equal(new[] { "Minimum", "Maximum", "Maximum", "Minimum" }, changed);
            bar.Precision = 9;
            Assert.Equal(5, bar.Precision);
        }

        [Fact]
        public void Setting_a_sub_item_of_a_row_of_one_replaces_it()
        {
            ListViewSubItemCollection cells = (ListViewSubItemCollection)Activator.CreateInstance(typeof(ListViewSubItemCollection),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { new ListViewItem() }, null);
            cells.Add("4711");
            ListViewSubItem cell = new ListViewSubItem { Text = "4712" };
            cells[0] = cell;
            Assert.Equal(1, cells.Count);
            Assert.Same(cell, cells[0]);
        }

        [Fact]
        public void PictureBox_shows_the_image_of_the_state_selected_by_index_or_value()
        {
            Image idle = new Bitmap(4, 4), run = new Bitmap(4, 4), unknown = new Bitmap(4, 4);
            PictureBox box = new PictureBox();
            box.States.Add(new StateObject("idle", idle));
            box.States.Add(new StateObject("run", run));
            box.UndefinedState = new StateObject(null, unknown);
            Assert.Same(unknown, box.Image);

            box.SelectedStateIndex = 1;
            Assert.Same(run, box.Image);
            Assert.Equal("run", box.SelectedStateValue);
            box.SelectedStateValue = "idle";
            Assert.Same(idle, box.Image);
            Assert.Equal(0, box.SelectedStateIndex);
        }

        [Fact]
        public void PictureBox_index_is_shifted_by_BaseValue_and_an_unknown_state_shows_the_undefined_image()
        {
            Image idle = new Bitmap(4, 4), unknown = new Bitmap(4, 4);
            PictureBox box = new PictureBox { BaseValue = 1 };
            box.States.Add(new StateObject(0, idle));
            box.UndefinedState = new StateObject(null, unknown);
            box.SelectedStateIndex = 1;
            Assert.Same(idle, box.Image);

            box.SelectedStateValue = 7;
            Assert.Same(unknown, box.Image);
            Assert.Equal(0, box.SelectedStateIndex);
        }

        [Fact]
        public void A_long_title_is_cut_with_dots_to_fit_the_panel()
        {
            TpsCtrlTitlePanel panel = new TpsCtrlTitlePanel { Width = 200 };
            panel.Text = "WARP AND WEFT MEASUREMENT OVERVIEW";
            Assert.EndsWith("...", panel.Text);
            using (Graphics g = panel.CreateGraphics())
                Assert.True(g.MeasureString(panel.Text, TpsFont.CaptionFont).Width <= 200 - 4 - 10);
        }

        [Fact]
        public void Setting_and_clearing_the_icon_cuts_the_title_again_from_the_whole_text()
        {
            TpsCtrlTitlePanel panel = new TpsCtrlTitlePanel { Width = 300 };
            panel.Text = LongTitle;
            string shown = panel.Text;
            panel.Icon = TpsIcon.Info;
            Assert.True(panel.Text.Length < shown.Length);
            panel.Icon = null;
            Assert.Equal(shown, panel.Text);
        }

        [Fact]
        public void Pressing_a_cut_title_shows_it_whole_in_rows_until_released()
        {
            TpsCtrlTitlePanel panel = new TpsCtrlTitlePanel { Width = 300 };
            panel.Text = LongTitle;
            string shown = panel.Text;

            Ui.Raise(panel, "OnMouseDown", 10, 10);
            Ui.Draw(panel).Dispose();
            Assert.Equal("", panel.Text);
            Assert.True(panel.Height >= 48 && panel.Height % 24 == 0);

            Ui.Raise(panel, "OnMouseUp", 10, 10);
            Assert.Equal(shown, panel.Text);
            Assert.Equal(24, panel.Height);
        }

        [Fact]
        public void Pressing_a_title_on_a_panel_narrower_than_one_letter_ends()
        {
            TpsCtrlTitlePanel panel = new TpsCtrlTitlePanel { Width = 30 };
            panel.Text = "Settings.";
            Ui.Raise(panel, "OnMouseDown", 5, 5);
            Ui.Raise(panel, "OnMouseUp", 5, 5);
            Assert.Equal("Settings.", panel.Text);
        }

        [Fact]
        public void TpsIcon_gives_all_its_images()
        {
            var icons = typeof(TpsIcon).GetProperties().Select(p => (Image)p.GetValue(null)).ToList();
            Assert.Equal(28, icons.Count);
            Assert.All(icons, Assert.NotNull);
            Assert.Equal(new Size(16, 16), TpsIcon.Warning.Size);
            Assert.Equal(new Size(48, 48), TpsIcon.SelectButtonDown.Size);
        }

        [Fact]
        public void TpsFont_names_its_fonts()
        {
            Assert.Equal(26, DesignerFont.GetFontNames().Count);
            Assert.Same(TpsFont.Font12b, new DesignerFont("Font12b").Font);
            Assert.Same(TpsFont.Font12b, TpsFont.CommandBarFont);
        }
    }
}
