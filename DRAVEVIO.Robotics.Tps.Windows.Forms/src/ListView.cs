using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// A list view with one selected item at a time, addressed by its index.
    /// </summary>
    public class ListView : System.Windows.Forms.ListView, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ListView()
        {
            MultiSelect = false;
            HideSelection = false;
        }

        /// <summary>
        /// Index of the selected item, or -1 when none is selected.
        /// </summary>
        public int SelectedIndex
        {
            get { return (SelectedIndices.Count > 0) ? SelectedIndices[0] : -1; }
            set
            {
                if (value != SelectedIndex)
                {
                    SelectedIndices.Clear();
                    if (value != -1)
                    {
                        Items[value].Selected = true;
                    }
                }
            }
        }

        public ListViewItem SelectedItem
        {
            get { return (SelectedIndex == -1) ? null : Items[SelectedIndex]; }
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
    }

    /// <summary>
    /// An item of a bound ListBox: its text is the DisplayMember, its Value the ValueMember of a row.
    /// </summary>
    public class ListBoxItem : ListViewItem
    {
        private object _value;
        private string _valueStr;

        public ListBoxItem(string text, object value) : base(text)
        {
            _value = value;
            _valueStr = HelperConverter.GetStringValue(value);
        }

        public object Value
        {
            get { return _value; }
        }

        public string ValueStr
        {
            get { return _valueStr; }
        }
    }

    /// <summary>
    /// One cell of a list view row.
    /// </summary>
    public class ListViewSubItem
    {
        /// <summary>
        /// The row the cell belongs to, or null when it is in none.
        /// </summary>
        internal ListViewItem _listViewItem;

        public string Text { get; set; }
    }
}
