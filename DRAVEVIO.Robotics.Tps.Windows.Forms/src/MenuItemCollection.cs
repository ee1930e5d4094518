/*
 * Keeps a menu's ordered items, linking each inserted item to the owning Menu through _parent and
 * unlinking it on removal or clear. Each insert and removal raises Change with the affected item
 * as sender, while a clear raises it once with the collection as sender. Public operations catch
 * exceptions, report them to ExceptionHandler and return a neutral result instead.
 */
using System;
using System.Collections.Generic;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    public class MenuItemCollection : System.Collections.CollectionBase
    {
        private Menu _owner;
        private MenuItem[] _oldItems;

        /// <summary>
        /// Replacing an item through the indexer raises this twice: once for the removal and once
        /// for the insert.
        /// </summary>
        public event EventHandler Change;

        public MenuItem this[int index]
        {
            get
            {
                // An out-of-range index is caught and reported, and null is returned.
                try
                {
                    return (MenuItem)this.List[index];
                }
                catch (Exception ex)
                {
                    ExceptionHandler.GenerateException(this, "get this[int index]", ex);
                }
                return null;
            }
            set
            {
                try
                {
                    object current = this.List[index];
                    // Assigning the item already in that slot does nothing; otherwise the old item
                    // is removed and unlinked before the new one goes in at the same index, and
                    // assigning null only removes the slot, shifting later items down by one.
                    if (current != value)
                    {
                        this.List.RemoveAt(index);

                        if (value != null)
                        {
                            this.List.Insert(index, value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ExceptionHandler.GenerateException(this, "set this[int index]", ex);
                }
            }

        }

        internal MenuItemCollection(Menu owner)
            : base()
        {
            _owner = owner;
            _oldItems = null;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            try
            {
                ((MenuItem)value)._parent = _owner;

                base.OnInsertComplete(index, value);

                // Notify the client about the menu item which is inserted.
                if (null != Change)
                {
                    Change(value, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "OnInsertComplete", ex);
            }
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            try
            {
                ((MenuItem)value)._parent = null;

                base.OnRemoveComplete(index, value);

                // Notify the client about the menu item which is removed.
                if (null != Change)
                {
                    Change(value, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "OnRemoveComplete", ex);
            }
        }

        protected override void OnClear()
        {
            try
            {
                // A copy is taken before the list empties, because CollectionBase raises no
                // per-item removal for a clear, and OnClearComplete still needs the old items to
                // reset their _parent links.
                _oldItems = new MenuItem[List.Count];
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
                if (null != _oldItems)
                {
                    foreach (MenuItem item in _oldItems)
                    {
                        item._parent = null;
                    }
                }
                // Dropping the snapshot releases the references to the removed items.
                _oldItems = null;

                base.OnClearComplete();

                // Notify the client that the collection is cleared.
                if (null != Change)
                {
                    Change(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "OnClearComplete", ex);
            }
        }

        /// <summary>
        /// Searches with the list's own equality; a failure is reported and answered with false, as
        /// IndexOf answers with -1.
        /// </summary>
        public virtual bool Contains(MenuItem item)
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

        public virtual int IndexOf(MenuItem item)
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
        /// Returns the new item's position from the underlying list, or -1 when adding failed and
        /// was reported.
        /// </summary>
        public virtual int Add(MenuItem item)
        {
            try
            {
                return this.List.Add(item);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "Add", ex);
            }
            return -1;
        }

        public virtual void Remove(MenuItem item)
        {
            try
            {
                // The Contains check makes removing an item that is not in the collection a no-op,
                // rather than an ArgumentException from CollectionBase.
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
    }
}
