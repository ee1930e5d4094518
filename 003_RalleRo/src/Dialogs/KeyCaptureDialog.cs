using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// 按键选择（手感、等级）或瑕疵计分/计长
    /// </summary>
    public class KeyCaptureDialog : Form
    {
        private readonly Flag flag;

        public KeyCaptureDialog(Flag flag, string title)
        {
            this.flag = flag;
            Text = title;
        }

        public KeyCaptureDialog(Flag flag, Keys key)
        {
            this.flag = flag;
        }

        public KeyCaptureDialog(string defectName, decimal position, Flag flag)
        {
            this.flag = flag;
            bwi_flag = defectName;
            newDefectPosition = position;
        }

        public string KeyValue { get; set; }

        public string KeyText { get; set; }

        public string bwi_flag { get; set; }

        public string curlyDistance { get; set; }

        public decimal newDefectPosition { get; set; }
    }
}
