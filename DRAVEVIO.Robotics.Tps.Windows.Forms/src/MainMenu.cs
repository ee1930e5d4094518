namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// Represents the menu structure of a Form.
    /// </summary>
    public class MainMenu : Menu
    {
        /// <summary>
        /// Null until set from other parts of the program; the constructor leaves no command bar.
        /// </summary>
        internal CommandBar _commandBar;

        /// <summary>
        /// Gets the handle to the main command bar.
        /// </summary>
        internal CommandBar CommandBar
        {
            get
            {
                return _commandBar;
            }
        }

        /// <summary>
        /// Instantiates an instance of MainMenu.
        /// </summary>
        public MainMenu()
        {
            _commandBar = null;
        }
    }
}
