using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics;
using DRAVEVIO.Robotics.Tps.Windows.Forms;
using Xunit;
using ContextMenu = DRAVEVIO.Robotics.Tps.Windows.Forms.ContextMenu;
using MainMenu = DRAVEVIO.Robotics.Tps.Windows.Forms.MainMenu;
using MenuItem = DRAVEVIO.Robotics.Tps.Windows.Forms.MenuItem;

namespace RalleRo.Tests.Tps
{
    public class TpsFormTests
    {
        /// <summary>
        /// A dialog as an application writes one: its OK item closes it through ActionItem_Click.
        /// </summary>
        class SetupForm : TpsForm
        {
            public MenuItem Ok = new MenuItem { Text = "OK" };
            public SetupForm()
            {
                Ok.Click += ActionItem_Click;
                MainMenu.MenuItems.Add(Ok);
            }
        }

        static List<string> Watch(TpsForm f)
        {
            List<string> log = new List<string>();
            f.Load += (s, e) => log.Add("Load");
            f.Closing += (s, e) => log.Add("Closing");
            f.Closed += (s, e) => log.Add("Closed " + f.DialogResult);
            return log;
        }

        [Fact]
        public void ShowMe_loads_the_form_into_its_parent_and_the_command_bar_item_closes_it_with_OK()
        {
            SetupForm f = new SetupForm();
            List<string> log = Watch(f);
            Form host = new Form();
            f.ShowMe(host);
            Assert.Same(host, f.Parent);

            Control bar = f.GetChildAtPoint(new Point(10, f.ClientSize.Height - 5));
            Ui.Press(bar, 10, 10);

            Assert.Null(f.Parent);
            Assert.Equal(new[] { "Load", "Closing", "Closed OK" }, log);
        }

        [Fact]
        public void ShowMe_without_parent_and_a_cancelled_close_follow_their_rules()
        {
            TpsForm lost = new TpsForm();
            List<string> log = Watch(lost);
            lost.ShowMe(null);
            Assert.Equal(new[] { "Closed None" }, log);

            TpsForm kept = new TpsForm();
            log = Watch(kept);
            kept.Closing += (s, e) => e.Cancel = true;
            Form host = new Form();
            kept.ShowMe(host);
            kept.CloseMe();
            Assert.Same(host, kept.Parent);
            Assert.Equal(new[] { "Load", "Closing" }, log);
        }

        [Fact]
        public void A_GeneralException_from_Closing_reaches_the_caller_while_others_are_traced()
        {
            TpsForm f = new TpsForm();
            GeneralException thrown = new GeneralException("no");
            f.Closing += (s, e) => { throw thrown; };
            Assert.Same(thrown, Assert.Throws<GeneralException>(() => f.CloseMe()));

            TpsForm g = new TpsForm();
            List<string> log = Watch(g);
            g.Closing += (s, e) => { throw new InvalidOperationException(); };
            g.ShowMe(new Form());
            using (TraceLog trace = new TraceLog())
            {
                g.CloseMe();
                Assert.Contains("[Error] DRAVEVIO.Robotics.Tps.Windows.Forms.TpsForm.CanClose", trace.Text);
            }
            Assert.NotNull(g.Parent);
            Assert.Equal(new[] { "Load", "Closing" }, log);
        }

        [Fact]
        public void The_command_bar_shows_once_the_menu_gets_items()
        {
            Form host = new Form { ClientSize = new Size(639, 390) };
            TpsForm f = new TpsForm();
            host.Show();
            f.ShowMe(host);
            Control bar = f.GetChildAtPoint(new Point(10, f.ClientSize.Height - 5));
            Application.DoEvents();
            Assert.False(bar.Visible);

            f.MainMenu.MenuItems.Add(new MenuItem { Text = "Close" });
            Application.DoEvents();
            Assert.True(bar.Visible);
            host.Dispose();
        }

        [Fact]
        public void A_command_bar_item_with_items_opens_them_above_the_bar()
        {
            Form host = new Form { ClientSize = new Size(639, 390) };
            TpsForm f = new TpsForm();
            MenuItem file = new MenuItem { Text = "File" }, save = new MenuItem { Text = "Save" };
            int saved = 0;
            save.Click += (s, e) => saved++;
            file.MenuItems.Add(save);
            f.MainMenu.MenuItems.Add(file);
            host.Show();
            f.ShowMe(host);
            Control bar = f.GetChildAtPoint(new Point(10, f.ClientSize.Height - 5));

            Ui.Press(bar, 10, 10);
            Form popup = Ui.LastForm();
            Assert.Equal(bar.RectangleToScreen(bar.ClientRectangle).Top, popup.Bounds.Bottom);

            Ui.Press(popup, 20, popup.Height / 2);
            Assert.Equal(1, saved);
            Assert.True(popup.IsDisposed);
            host.Dispose();
        }

        [Fact]
        public void A_context_menu_pops_up_inside_its_control_and_a_released_item_is_clicked()
        {
            Form host = new Form { ClientSize = new Size(400, 300) };
            TpsControl target = new TpsControl { Bounds = new Rectangle(0, 0, 300, 200), Parent = host };
            ContextMenu menu = new ContextMenu();
            MenuItem copy = new MenuItem { Text = "Copy" }, paste = new MenuItem { Text = "Paste", Checked = true };
            menu.MenuItems.Add(copy);
            menu.MenuItems.Add(new MenuItem { Text = "-" });
            menu.MenuItems.Add(paste);
            List<string> log = new List<string>();
            menu.PopUp += (s, e) => log.Add("PopUp");
            paste.Click += (s, e) => log.Add("Paste");
            host.Show();

            menu.Show(target, new Point(280, 190));
            Form popup = Ui.LastForm();
            Assert.True(target.RectangleToScreen(target.ClientRectangle).Contains(popup.Bounds));

            // Rows: Copy, a separator 10 high, Paste; the check mark of Paste sits in the left margin.
            int row = (popup.Height - 10) / 2, pasteY = row + 10 + row / 2;
            using (Bitmap b = Ui.Draw(popup))
            {
                Assert.Equal(Color.Black.ToArgb(), b.GetPixel(5, pasteY).ToArgb());
                Assert.Equal(Color.White.ToArgb(), b.GetPixel(5, row / 2).ToArgb());
            }
            Ui.Raise(popup, "OnMouseDown", 20, row + 5);
            Ui.Raise(popup, "OnMouseUp", 20, row + 5);
            Assert.False(popup.IsDisposed);

            Ui.Press(popup, 20, pasteY);
            Assert.Equal(new[] { "PopUp", "Paste" }, log);
            Assert.True(popup.IsDisposed);
            host.Dispose();
        }

        [Fact]
        public void Menu_items_know_their_place_and_a_bad_index_is_traced_not_thrown()
        {
            MainMenu menu = new MainMenu();
            MenuItem a = new MenuItem { Text = "A" }, b = new MenuItem { Text = "B" };
            List<object> changes = new List<object>();
            menu.MenuItems.Change += (s, e) => changes.Add(s);
            menu.MenuItems.Add(a);
            menu.MenuItems.Add(b);
            Assert.Equal(1, b.Index);
            Assert.True(menu.IsParent);

            menu.MenuItems.Remove(a);
            Assert.Equal(-1, a.Index);
            Assert.Equal(0, b.Index);
            Assert.Equal(new object[] { a, b, a }, changes);

            using (TraceLog trace = new TraceLog())
            {
                Assert.Null(menu.MenuItems[5]);
                Assert.Contains("[Error] DRAVEVIO.Robotics.Tps.Windows.Forms.MenuItemCollection.get this[int index]", trace.Text);
            }
        }
    }

    /// <summary>
    /// Collects what is written to System.Diagnostics.Trace while it lives.
    /// </summary>
    sealed class TraceLog : IDisposable
    {
        readonly System.IO.StringWriter _writer = new System.IO.StringWriter();
        readonly System.Diagnostics.TextWriterTraceListener _listener;
        public TraceLog()
        {
            _listener = new System.Diagnostics.TextWriterTraceListener(_writer);
            System.Diagnostics.Trace.Listeners.Add(_listener);
        }
        public string Text { get { _listener.Flush(); return _writer.ToString(); } }
        public void Dispose() { System.Diagnostics.Trace.Listeners.Remove(_listener); }
    }
}
