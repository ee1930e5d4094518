namespace RalleRo
{
    /// <summary>
    /// 备注瑕疵：注意、手感、头疵、边疵
    /// </summary>
    public class NoteDefectMes
    {
        public NoteDefectMes(string noteDefect, string touchDefect, string headColorDefect, string sideColorDefect)
        {
            NoteDefect = noteDefect;
            TouchDefect = touchDefect;
            HeadColorDefect = headColorDefect;
            SideColorDefect = sideColorDefect;
        }

        public string NoteDefect { get; set; }

        public string TouchDefect { get; set; }

        public string HeadColorDefect { get; set; }

        public string SideColorDefect { get; set; }
    }
}
