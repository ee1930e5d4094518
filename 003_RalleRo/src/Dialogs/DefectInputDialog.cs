using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// 输入一个值（长度、缸号、机号、门幅、克重等）
    /// </summary>
    public class DefectInputDialog : Form
    {
        private readonly Flag flag;

        public DefectInputDialog(Flag flag, string value, string unit)
        {
            this.flag = flag;
            InputValue = value;
        }

        public DefectInputDialog(Flag flag, string defectName, decimal position, string unit, string length)
        {
            this.flag = flag;
            InputValue = length;
        }

        public string InputValue { get; set; }
    }
}
