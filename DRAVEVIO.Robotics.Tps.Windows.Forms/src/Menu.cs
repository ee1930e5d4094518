/*
 * Base class for menus: each menu owns an item collection that is built with the menu as its
 * owner, so items inserted into it are linked back to this menu.
 */
using System;
using System.ComponentModel;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    public abstract class Menu : Component
    {
        private MenuItemCollection _menuItems;

        /// <summary>
        /// Gets the collection of MenuItem objects for the menu.
        /// </summary>
        public MenuItemCollection MenuItems
        {
            get
            {
                return _menuItems;
            }
        }

        /// <summary>
        /// True when the menu has at least one item.
        /// </summary>
        public virtual bool IsParent
        {
            get
            {
                return (_menuItems.Count != 0);
            }
        }

        internal Menu()
            : base()
        {
            try
            {
                _menuItems = new MenuItemCollection(this);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "Menu", ex);
            }
        }
    }
}
