using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// 备注瑕疵：注意、手感、头疵、边疵
    /// </summary>
    public class NoteDefectDialog : DialogBase
    {
        private readonly TextBox noteBox;
        private readonly TextBox touchBox;
        private readonly TextBox headColorBox;
        private readonly TextBox sideColorBox;

        public NoteDefectDialog(Flag flag) : base(flag.ToString())
        {
            AddLabel("注意");
            noteBox = AddBox(string.Empty);
            AddLabel("手感");
            touchBox = AddBox(string.Empty);
            AddLabel("头疵");
            headColorBox = AddBox(string.Empty);
            AddLabel("边疵");
            sideColorBox = AddBox(string.Empty);
            AddButtons();
        }

        public NoteDefectMes NoteResult { get; set; }

        protected override void Accept()
        {
            NoteResult = new NoteDefectMes(noteBox.Text, touchBox.Text, headColorBox.Text, sideColorBox.Text);
        }
    }
}
