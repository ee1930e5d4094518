using System.Drawing;
using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// 对话框：检验界面的字体与底色，提示与输入框自上而下，确定（Enter）与取消（Esc）
    /// </summary>
    public class DialogBase : Form
    {
        private readonly FlowLayoutPanel body = new FlowLayoutPanel();

        protected DialogBase(string caption)
        {
            Text = caption;
            Font = new Font(ResourceStringProvider.xr(-170719779), 12F);
            BackColor = Color.FromArgb(194, 209, 226);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            body.FlowDirection = FlowDirection.TopDown;
            body.AutoSize = true;
            body.Padding = new Padding(12);
            Controls.Add(body);
        }

        protected Label AddLabel(string text)
        {
            Label label = new Label { Text = text, AutoSize = true, MaximumSize = new Size(480, 0) };
            body.Controls.Add(label);
            return label;
        }

        protected TextBox AddBox(string text)
        {
            TextBox box = new TextBox { Text = text, Width = 260 };
            body.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// 确定与取消；确定先调用 Accept 把输入交给结果属性
        /// </summary>
        protected void AddButtons()
        {
            Button okButton = new Button { Text = "确定", DialogResult = DialogResult.OK, AutoSize = true };
            Button cancelButton = new Button { Text = "取消", DialogResult = DialogResult.Cancel, AutoSize = true };
            okButton.Click += delegate { Accept(); };
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            body.Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        protected virtual void Accept()
        {
        }
    }
}
