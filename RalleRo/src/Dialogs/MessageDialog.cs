namespace RalleRo
{
    /// <summary>
    /// 确认或提示
    /// </summary>
    public class MessageDialog : DialogBase
    {
        public MessageDialog(Flag flag) : this(flag.ToString())
        {
        }

        public MessageDialog(string message) : base(message)
        {
            AddLabel(message);
            AddButtons();
        }
    }
}
