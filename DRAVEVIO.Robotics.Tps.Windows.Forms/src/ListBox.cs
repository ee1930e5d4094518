using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// Represents a Windows control that displays a list of items that can be scoped.
    /// </summary>
    public class ListBox : ListView, INotifyPropertyChanged
    {
        private object _selectedValue;
        private DataSourceHelper _sourceHelper;

        /// <summary>
        /// A ListBox.
        /// </summary>
        public  ListBox()
        {
            View = View.List;
            _selectedValue = null;
            _sourceHelper = new DataSourceHelper(this);
        }

        /// <summary>
        /// Gets or sets the value of the member property specified by the ValueMember property.
        /// </summary>
        public object SelectedValue
        {
            get
            {
                return _selectedValue;
            }
            set
            {
                String selectedValue = HelperConverter.ConvertStringFromRAB(value);
                String currentValue = HelperConverter.GetStringValue(_selectedValue);
                // Both sides are compared as strings, so a value equal in text to the current one
                // causes no search and no index change.
                if (selectedValue != currentValue)
                {
                    for (int i = 0; i < Items.Count; i++)
                    {
                        ListBoxItem item = Items[i] as ListBoxItem;
                        if (null != item)
                        {
                            // An item matches by its value string or, through CheckForBoolean, by
                            // an equivalent boolean form of its value.
                            if ((selectedValue == item.ValueStr) || HelperConverter.CheckForBoolean(selectedValue, item.ValueStr, item.Value))
                            {
                                if (SelectedIndex != i)
                                {
                                    SelectedIndex = i;
                                }
                                // The first matching item wins; later items with the same value
                                // are never selected.
                                return;
                            }
                        }
                    }

                    // No item matched, so the selection is cleared and SelectedValue becomes null
                    // through OnSelectedIndexChanged.
                    SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Gets or sets the data source for this ListBox.
        /// </summary>
        public object DataSource
        {
            get
            {
                return _sourceHelper.DataSource;
            }
            set
            {
                _sourceHelper.DataSource = value;
            }
        }

        /// <summary>
        /// Gets or sets the property to display for this ListBox.
        /// </summary>
        public string DisplayMember
        {
            get
            {
                return _sourceHelper.DisplayMember;
            }
            set
            {
                _sourceHelper.DisplayMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the property to use as the actual value for the items in the ListBox.
        /// </summary>
        public string ValueMember
        {
            get
            {
                return _sourceHelper.ValueMember;
            }
            set
            {
                _sourceHelper.ValueMember = value;
            }
        }

        /// <summary>
        /// Keeps _selectedValue in step with the selected row before listeners are notified, so
        /// handlers of both property change events read the new value.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            try
            {
                ListBoxItem item = SelectedItem as ListBoxItem;
                if (null != item)
                {
                    _selectedValue = item.Value;
                }
                else
                {
                    _selectedValue = null;
                }

                // Raised for bindings on the name "SelectedIndexOne", then for SelectedValue.
                OnPropertyChanged(new PropertyChangedEventArgs("SelectedIndexOne"));
                OnPropertyChanged(new PropertyChangedEventArgs("SelectedValue"));

                // The base event is raised last, after the cached value and property notifications
                // are updated.
                base.OnSelectedIndexChanged(e);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "OnSelectedIndexChanged", ex);
            }
        }
    }
}
