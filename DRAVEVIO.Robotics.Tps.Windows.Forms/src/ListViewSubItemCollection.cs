using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// Represents the collection of items that belong to a list view item.
    /// </summary>
    public class ListViewSubItemCollection : System.Collections.CollectionBase
    {
        private ListViewItem _owner;
        private ListViewSubItem[] _oldItems;

        /// <summary>
        /// Indexer function for the collection.
        /// </summary>
        /// <param name="index">The position within the collection.</param>
        /// <returns>Returns the item at the specified index.</returns>
        public ListViewSubItem this[int index]
        {
            get
            {
                // Throws on an out-of-range index; unlike the setter, the getter does not catch
                // the exception.
                return (ListViewSubItem)this.List[index];
            }
            set
            {
                try
                {
                    object current = this.List[index];
                    // Assigning the same instance does nothing; assigning null removes the entry
                    // and shortens the collection by one.
                    if (current != value)
                    {
                        // The new sub-item goes in behind the old one before that is removed, so a
                        // row of one sub-item is never empty and gets no placeholder; removing runs
                        // OnRemoveComplete, which detaches the old sub-item from its owner row.
                        if (value != null)
                        {
                            this.List.Insert(index + 1, value);
                        }

                        this.List.RemoveAt(index);
                    }
                }
                catch (Exception ex)
                {
                    ExceptionHandler.GenerateException(this, "set this[int index]", ex);
                }
            }
        }

        /// <summary>
        /// Created with its owning row, which every inserted sub-item is attached to.
        /// </summary>
        internal ListViewSubItemCollection(ListViewItem owner)
            : base()
        {
            _owner = owner;
            _oldItems = null;
        }

        /// <summary>
        /// Each inserted sub-item is attached to the owning row.
        /// </summary>
        protected override void OnInsertComplete(int index, object value)
        {
            try
            {
                ((ListViewSubItem)value)._listViewItem = _owner;

                base.OnInsertComplete(index, value);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "OnInsertComplete", ex);
            }
        }

        /// <summary>
        /// The detached sub-item no longer refers to the owning row.
        /// </summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            try
            {
                ((ListViewSubItem)value)._listViewItem = null;

                base.OnRemoveComplete(index, value);
                // A row always keeps at least one sub-item: removing the last one adds an empty
                // one back, so Count never stays at zero.
                if (List.Count == 0)
                    Add(string.Empty);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "OnRemoveComplete", ex);
            }
        }

        /// <summary>
        /// The items are copied here because CollectionBase has emptied the list by the time
        /// OnClearComplete runs, and they still need detaching.
        /// </summary>
        protected override void OnClear()
        {
            try
            {
                _oldItems = new ListViewSubItem[List.Count];
                List.CopyTo(_oldItems, 0);

                base.OnClear();
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "OnClear", ex);
            }
        }

        protected override void OnClearComplete()
        {
            try
            {
                // Null when OnClear failed before taking the copy; then no item is detached.
                if (null != _oldItems)
                {
                    foreach (ListViewSubItem item in _oldItems)
                    {
                        item._listViewItem = null;
                    }
                }
                _oldItems = null;

                base.OnClearComplete();
                // Outside design mode a cleared row gets one empty sub-item, as after removing the
                // last item.
                if (!WINAPIProcess.DesignMode)
                    Add(string.Empty);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "OnClearComplete", ex);
            }
        }
        /// <summary>
        /// Returns true if the collection contains the specified item, and false otherwise.
        /// </summary>
        /// <param name="item">The item to search for in the collection.</param>
        /// <returns>Returns true if the collection contains the specified item, and false otherwise.</returns>
        public virtual bool Contains(ListViewSubItem item)
        {
            try
            {
                return this.List.Contains(item);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "Contains", ex);
            }
            return false;
        }

        /// <summary>
        /// Gets the index of the specified item.
        /// </summary>
        /// <param name="item">The item to search for in the collection.</param>
        /// <returns>Returns the index of the specified item.</returns>
        public virtual int IndexOf(ListViewSubItem item)
        {
            try
            {
                return this.List.IndexOf(item);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "IndexOf", ex);
            }
            return -1;
        }

        /// <summary>
        /// Adds the specified item to the list view item.
        /// </summary>
        /// <param name="item">The item to add to the list view item.</param>
        /// <returns>Returns the item that was added.</returns>
        public virtual ListViewSubItem Add(ListViewSubItem item)
        {
            try
            {
                this.List.Add(item);

                return item;
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "Add", ex);
            }
            return null;
        }

        /// <summary>
        /// Adds a list view sub item to the list view item and sets its specified text value.
        /// </summary>
        /// <param name="text">The text to set in the added item.</param>
        /// <returns>Returns the added item.</returns>
        public virtual ListViewSubItem Add(string text)
        {
            try
            {
                ListViewSubItem item = new ListViewSubItem();
                item.Text = text;

                return this.Add(item);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "Add", ex);
            }
            return null;
        }

        /// <summary>
        /// Removes the specified item from the collection.
        /// </summary>
        /// <param name="item">The item to remove from the collection.</param>
        public virtual void Remove(ListViewSubItem item)
        {
            try
            {
                // Removing an item not in the collection is ignored rather than raising an error.
                if (this.List.Contains(item))
                {
                    this.List.Remove(item);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "Remove", ex);
            }
        }

        /// <summary>
        /// Inserts the specified item into the specified index of the collection.
        /// </summary>
        /// <param name="index">The index for inserting the item into the collection.</param>
        /// <param name="item">The item to insert into the collection.</param>
        /// <returns>Returns the inserted item.</returns>
        public virtual ListViewSubItem Insert(int index, ListViewSubItem item)
        {
            try
            {
                // Throws on an index outside 0..Count, which is caught and returns null.
                this.List.Insert(index, item);

                return item;
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "Insert", ex);
            }
            return null;
        }
    }
}
