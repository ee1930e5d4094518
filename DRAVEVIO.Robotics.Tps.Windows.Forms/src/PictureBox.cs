/*
 * Wraps a Windows Forms picture box in a TpsControl. The inner picture box fills the control and
 * holds the image and size mode, while state handling goes to a StateObjectsManager. Setting Image
 * or SizeMode updates the inner control first and then raises PropertyChanged. SelectedStateIndex
 * is shifted by BaseValue in both directions, so callers see indices offset from the manager's
 * own.
 */
namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class PictureBox : TpsControl, IStatesSupport, INotifyPropertyChanged
    {
        #region private fields
        private StateObjectsManager _stateManager;
        private System.Windows.Forms.PictureBox _pbInt;
        /// <summary>
        /// Offset added to the manager's index when read and subtracted when written; it starts at
        /// 0, so indices pass through unchanged by default.
        /// </summary>
        private int _baseValue;
        #endregion

        #region constructors
        public PictureBox()
        {
            _stateManager = new StateObjectsManager(this);
            _pbInt = new System.Windows.Forms.PictureBox();

            this.Controls.Add(_pbInt);
            // Fill docking keeps the inner picture box sized to this control.
            _pbInt.Dock = System.Windows.Forms.DockStyle.Fill;

            _baseValue = 0;
        }
        #endregion

        #region public properties
        /// <summary>
        /// Changing BaseValue raises no notification and leaves the manager's index alone, so the
        /// index callers see moves with it.
        /// </summary>
        public int BaseValue
        {
            get { return _baseValue; }
            set { _baseValue = value; }
        }

        public Image Image
        {
            get { return _pbInt.Image; }

            set
            {
                _pbInt.Image = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Image"));
            }
        }

        public PictureBoxSizeMode SizeMode
        {
            get { return _pbInt.SizeMode; }

            set
            {
                _pbInt.SizeMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SizeMode"));
            }
        }
        #endregion

        #region IStatesSupport Members
        public StateObjectsCollection States
        {
            get { return _stateManager.States; }
        }

        public StateObject UndefinedState
        {
            get { return _stateManager.UndefinedState; }
            set { _stateManager.UndefinedState = value; }
        }

        public int SelectedStateIndex
        {
            // Example: with BaseValue 1, manager index 0 reads as 1, and writing 3 stores 2.
            get { return _stateManager.SelectedStateIndex + BaseValue; }
            set { _stateManager.SelectedStateIndex = value - BaseValue; }
        }

        public object SelectedStateValue
        {
            get { return _stateManager.SelectedStateValue; }
            set { _stateManager.SelectedStateValue = value; }
        }

        public bool AllowMultipleStates
        {
            get { return _stateManager.AllowMultipleStates; }
            set { _stateManager.AllowMultipleStates = value; }
        }
        #endregion

        #region event handlers
        private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = _propertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion
    }
}
