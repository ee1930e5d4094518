using System.Collections;
using System.Drawing;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// One state of a PictureBox: the image it shows for a value.
    /// </summary>
    public class StateObject
    {
        public StateObject(object value, Image image)
        {
            Value = value;
            Image = image;
        }

        public object Value { get; set; }

        public Image Image { get; set; }
    }

    public class StateObjectsCollection : CollectionBase
    {
        public StateObject this[int index]
        {
            get { return (StateObject)List[index]; }
        }

        public int Add(StateObject state)
        {
            return List.Add(state);
        }
    }

    /// <summary>
    /// Keeps the selected state of a PictureBox and shows its image there; with no state selected (index -1) the
    /// image of UndefinedState is shown.
    /// </summary>
    internal class StateObjectsManager
    {
        private PictureBox _owner;
        private StateObjectsCollection _states = new StateObjectsCollection();
        private StateObject _undefinedState;
        private int _selectedIndex = -1;

        public StateObjectsManager(PictureBox owner)
        {
            _owner = owner;
        }

        public StateObjectsCollection States
        {
            get { return _states; }
        }

        public StateObject UndefinedState
        {
            get { return _undefinedState; }
            set { _undefinedState = value; ShowState(); }
        }

        /// <summary>
        /// An index outside States selects no state.
        /// </summary>
        public int SelectedStateIndex
        {
            get { return _selectedIndex; }
            set
            {
                _selectedIndex = (value >= 0 && value < _states.Count) ? value : -1;
                ShowState();
            }
        }

        /// <summary>
        /// Selects the first state holding an equal value, or none.
        /// </summary>
        public object SelectedStateValue
        {
            get { return (_selectedIndex == -1) ? null : _states[_selectedIndex].Value; }
            set
            {
                int index = -1;
                for (int i = 0; i < _states.Count && index == -1; i++)
                {
                    if (Equals(_states[i].Value, value))
                        index = i;
                }
                SelectedStateIndex = index;
            }
        }

        public bool AllowMultipleStates { get; set; }

        private void ShowState()
        {
            StateObject state = (_selectedIndex == -1) ? _undefinedState : _states[_selectedIndex];
            _owner.Image = (state == null) ? null : state.Image;
        }
    }
}
