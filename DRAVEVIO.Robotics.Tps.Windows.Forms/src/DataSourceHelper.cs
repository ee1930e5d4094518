using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// Fills a ListBox from its data source: one ListBoxItem per row, showing the row's DisplayMember and holding its
    /// ValueMember. An empty member stands for the row itself.
    /// </summary>
    internal class DataSourceHelper
    {
        private ListBox _owner;
        private object _dataSource;
        private string _displayMember = string.Empty;
        private string _valueMember = string.Empty;

        public DataSourceHelper(ListBox owner)
        {
            _owner = owner;
        }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Fill(); }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; Fill(); }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value; Fill(); }
        }

        private void Fill()
        {
            _owner.BeginUpdate();
            _owner.Items.Clear();
            if (_dataSource != null)
            {
                // A DataTable or other IListSource gives its list of rows.
                foreach (object row in (IEnumerable)ListBindingHelper.GetList(_dataSource))
                {
                    _owner.Items.Add(new ListBoxItem(HelperConverter.GetStringValue(GetMember(row, _displayMember)), GetMember(row, _valueMember)));
                }
            }
            _owner.EndUpdate();
        }

        private static object GetMember(object row, string member)
        {
            if (string.IsNullOrEmpty(member))
                return row;
            return TypeDescriptor.GetProperties(row)[member].GetValue(row);
        }
    }

    /// <summary>
    /// Turns the values of a ListBox into the text by which they are compared, the same in every culture.
    /// </summary>
    internal static class HelperConverter
    {
        /// <summary>
        /// Text of a value handed to SelectedValue from outside.
        /// </summary>
        public static string ConvertStringFromRAB(object value)
        {
            return GetStringValue(value);
        }

        /// <summary>
        /// Text of a value held by the list; null stays null.
        /// </summary>
        public static string GetStringValue(object value)
        {
            return (value == null) ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A boolean item also matches its text in any case, e.g. "TRUE" or "true" for True.
        /// </summary>
        public static bool CheckForBoolean(string selected, string itemValueStr, object itemValue)
        {
            return (itemValue is bool) && string.Equals(selected, itemValueStr, StringComparison.OrdinalIgnoreCase);
        }
    }

    internal static class WINAPIProcess
    {
        /// <summary>
        /// True while the controls are hosted by a forms designer.
        /// </summary>
        public static bool DesignMode
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }
    }
}
