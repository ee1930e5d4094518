using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// Sort column in ascending or descending order.
    /// </summary>
    internal class ColumnHeaderComparer : System.Collections.IComparer
    {
        private System.Collections.IComparer _iComp;
        private int _index;
        private SortOrder _order;

        /// <summary>
        /// Constructor, which supplies a sorting index and a comparer object.
        /// </summary>
        /// <param name="index">Sorting index.</param>
        /// <param name="comparer">Comparer object.</param>
        public ColumnHeaderComparer(int index, System.Collections.IComparer comparer)
            : this(index, comparer, SortOrder.Ascending)
        {
            // These repeat what the chained constructor has already assigned; the order stays
            // Ascending.
            _iComp = comparer;
            _index = index;
        }

        /// <summary>
        /// Constructor, which supplies a sorting index and a comparer object.
        /// </summary>
        /// <param name="index">Sorting index.</param>
        /// <param name="comparer">Comparer object.</param>
        public ColumnHeaderComparer(int index, System.Collections.IComparer comparer, SortOrder order)
        {
            _iComp = comparer;
            _index = index;
            _order = order;
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            int compareResult = 0;
            // With SortOrder.None every pair compares equal, leaving the order to the sort
            // algorithm.
            if (_order != SortOrder.None)
            {
                // Compares the text of the sub-item at _index; each row must have at least _index
                // + 1 sub-items.
                compareResult = _iComp.Compare(((ListViewItem)x).SubItems[_index].Text, ((ListViewItem)y).SubItems[_index].Text);
                if (_order == SortOrder.Descending)
                {
                    // Negation flips the order; a comparer that returns int.MinValue would stay
                    // negative.
                    compareResult = -compareResult;
                }
            }

            return compareResult;
        }
    }
}
