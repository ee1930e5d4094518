using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// 选择（手感、等级），或一个瑕疵的名称与计分/计长：BwiFlag 得分数（如 "3分"）与长度，ApiFlag 得长度
    /// </summary>
    public class KeyCaptureDialog : DialogBase
    {
        private readonly Flag flag;
        private readonly TextBox valueBox;
        private readonly TextBox nameBox;
        private readonly TextBox positionBox;

        public KeyCaptureDialog(Flag flag, string title) : base(title)
        {
            this.flag = flag;
            valueBox = AddBox(string.Empty);
            AddButtons();
        }

        public KeyCaptureDialog(Flag flag, Keys key) : this(flag, flag.ToString())
        {
        }

        public KeyCaptureDialog(string defectName, decimal position, Flag flag) : base(flag.ToString())
        {
            this.flag = flag;
            DefectName = defectName;
            newDefectPosition = position;
            nameBox = AddBox(defectName);
            valueBox = AddBox(string.Empty);
            if (flag == Flag.BwiFlag)
            {
                AddLabel("分");
                positionBox = AddBox(position.ToString());
            }
            AddButtons();
            ActiveControl = valueBox;
        }

        /// <summary>
        /// 所选的值（KeyText 的另一个名字）
        /// </summary>
        public string KeyValue
        {
            get { return KeyText; }
            set { KeyText = value; }
        }

        public string KeyText { get; set; }

        public string DefectName { get; set; }

        public string curlyDistance { get; set; }

        public decimal newDefectPosition { get; set; }

        protected override void Accept()
        {
            if (nameBox == null)
            {
                KeyText = valueBox.Text;
                return;
            }
            DefectName = nameBox.Text;
            curlyDistance = flag == Flag.BwiFlag ? valueBox.Text + "分" : valueBox.Text;
            decimal position;
            if (positionBox != null && decimal.TryParse(positionBox.Text, out position))
                newDefectPosition = position;
        }
    }
}
