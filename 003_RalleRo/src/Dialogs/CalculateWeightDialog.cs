using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// 称重，或输入割距经手人
    /// </summary>
    public class CalculateWeightDialog : Form
    {
        private readonly Flag flag;

        public CalculateWeightDialog(Flag flag)
        {
            this.flag = flag;
        }

        public string Weight { get; set; }

        public string inputUserName { get; set; }
    }
}
