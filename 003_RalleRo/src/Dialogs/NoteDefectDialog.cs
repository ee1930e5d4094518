using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// 备注瑕疵：注意、头疵、边疵、手感
    /// </summary>
    public class NoteDefectDialog : Form
    {
        private readonly Flag flag;

        public NoteDefectDialog(Flag flag)
        {
            this.flag = flag;
        }

        public NoteDefectMes NoteResult { get; set; }
    }
}
