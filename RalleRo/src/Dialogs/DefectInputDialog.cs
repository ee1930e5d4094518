namespace RalleRo
{
    /// <summary>
    /// 输入一个值（长度、缸号、机号、门幅、克重等），或修改一个瑕疵的长度
    /// </summary>
    public class DefectInputDialog : DialogBase
    {
        private readonly System.Windows.Forms.TextBox valueBox;

        public DefectInputDialog(Flag flag, string value, string unit) : base(flag.ToString())
        {
            valueBox = AddBox(value);
            AddLabel(unit);
            AddButtons();
            InputValue = value;
        }

        public DefectInputDialog(Flag flag, string defectName, decimal position, string unit, string length) : base(flag.ToString())
        {
            AddLabel(defectName + "  " + position);
            valueBox = AddBox(length);
            AddLabel(unit);
            AddButtons();
            InputValue = length;
        }

        public string InputValue { get; set; }

        protected override void Accept()
        {
            InputValue = valueBox.Text;
        }
    }
}
