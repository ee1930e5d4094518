using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// 结卷：确认长度，录入重量、数量
    /// </summary>
    public class ResultDialog : DialogBase
    {
        private readonly TextBox lengthBox;
        private readonly TextBox weightBox;
        private readonly TextBox amountBox;

        public ResultDialog(Flag flag, string length, int defectCount, string unit, string note) : base(flag.ToString())
        {
            AddLabel(defectCount + "  " + note);
            lengthBox = AddBox(length);
            AddLabel(unit);
            AddLabel("重量");
            weightBox = AddBox(string.Empty);
            AddLabel("数量");
            amountBox = AddBox(string.Empty);
            AddButtons();
        }

        public decimal GetLength()
        {
            return decimal.Parse(lengthBox.Text);
        }

        public string GetWeight()
        {
            return weightBox.Text;
        }

        public string GetAmount()
        {
            return amountBox.Text;
        }
    }
}
