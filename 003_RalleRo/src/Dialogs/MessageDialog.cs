using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// 确认或提示
    /// </summary>
    public class MessageDialog : Form
    {
        private readonly Flag flag;

        public MessageDialog(Flag flag)
        {
            this.flag = flag;
        }

        public MessageDialog(string message)
        {
            Text = message;
        }
    }
}
