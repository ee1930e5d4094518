using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace RalleRo.Tests.ClassLibrary
{
    public class FormTests
    {
        [Fact]
        public void AutoSizeFormClass_ScalesByTheFormsResize_PassingOverAControlAddedAfterRecording()
        {
            using (var form = new Form { Size = new Size(400, 300) })
            {
                var panel = new Panel { Bounds = new Rectangle(0, 0, 200, 100) };
                var inner = new Button { Bounds = new Rectangle(10, 10, 50, 20) };
                var button = new Button { Bounds = new Rectangle(100, 150, 80, 30) };
                panel.Controls.Add(inner);
                form.Controls.Add(panel);
                form.Controls.Add(button);
                var sizer = new AutoSizeFormClass();

                sizer.controlAutoSize(form);
                Assert.Equal(new Rectangle(100, 150, 80, 30), button.Bounds);

                panel.Controls.Add(new TextBox());
                form.Size = new Size(800, 600);
                sizer.controlAutoSize(form);
                Assert.Equal(new Rectangle(20, 20, 100, 40), inner.Bounds);
                Assert.Equal(new Rectangle(200, 300, 160, 60), button.Bounds);
            }
        }

        [Fact]
        public void FormResizer_ScalesAControlInAPanelByTheFormsResize()
        {
            using (var form = new Form { Size = new Size(400, 300) })
            {
                var panel = new Panel { Bounds = new Rectangle(0, 0, 200, 100) };
                var inner = new Button { Bounds = new Rectangle(10, 10, 50, 20) };
                panel.Controls.Add(inner);
                form.Controls.Add(panel);
                Type type = typeof(AutoSizeFormClass).Assembly.GetType("FormResizer");
                object resizer = Activator.CreateInstance(type, form);
                // width:height:left:top:font size, as SaveControlSizes packs them (its separator is a hidden string)
                panel.Tag = "200:100:0:0:8";
                inner.Tag = "50:20:10:10:8";

                form.Size = new Size(800, 600);
                type.GetMethod("ScaleControls").Invoke(resizer, new object[] { form });
                Assert.Equal(new Rectangle(0, 0, 400, 200), panel.Bounds);
                Assert.Equal(new Rectangle(20, 20, 100, 40), inner.Bounds);
            }
        }
    }
}
