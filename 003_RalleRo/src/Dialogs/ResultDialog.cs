using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// 结卷：确认长度、重量、数量
    /// </summary>
    public class ResultDialog : Form
    {
        private readonly Flag flag;

        public ResultDialog(Flag flag, string length, int defectCount, string unit, string note)
        {
            this.flag = flag;
        }

        public decimal GetLength()
        {
            throw new System.NotImplementedException();
        }

        public string GetWeight()
        {
            throw new System.NotImplementedException();
        }

        public string GetAmount()
        {
            throw new System.NotImplementedException();
        }
    }
}
