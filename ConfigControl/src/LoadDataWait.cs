/*
 * Waiting panel with an image and label; the message constructor overwrites the label's default
 * text.
 */
using System.Windows.Forms;

namespace ConfigControl
{
    public partial class LoadDataWait : UserControl
    {
        public LoadDataWait()
        {
            this.InitializeComponent();
        }

        public LoadDataWait(string message)
        {
            this.InitializeComponent();
            label1.Text = message;
        }
    }
}
