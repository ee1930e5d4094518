using System;
using System.Drawing;
using DRAVEVIO.Robotics.Tps.Resources;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// Represents a shortcut menu.
    /// </summary>
    public class ContextMenu : Menu
    {
        /// <summary>
        /// Assigned only from other parts of the program; the constructor leaves it null.
        /// </summary>
        internal Control _sourceControl;

        internal event EventHandler LostFocus;
        public event EventHandler PopUp;

        /// <summary>
        /// Instantiates an instance of ContextMenu.
        /// </summary>
        public ContextMenu()
        {
            _sourceControl = null;
            LostFocus = null;
        }

        /// <summary>
        /// Runs once for each popup: the handler is removed before the form is disposed, so a later
        /// focus loss cannot re-enter.
        /// </summary>
        private void MenuLostFocus(object sender, EventArgs e)
        {
            try
            {
                MenuFrm frm = (MenuFrm)sender;
                frm.LostFocus -= new EventHandler(MenuLostFocus);
                frm.Dispose();
                frm.Close();
                
                // Subscribers learn the popup has closed only after its form is gone.
                if (null != LostFocus)
                {
                    LostFocus(this, e);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "MenuLostFocus", ex);
            }
        }

        /// <summary>
        /// Raises the PopUp event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected internal virtual void OnPopUp(EventArgs e)
        {
            try
            {
                if (null != PopUp)
                {
                    PopUp(this, e);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "OnPopUp", ex);
            }
        }

        /// <summary>
        /// Displays the context menu.
        /// PopUp event is invoked before displaying the menu.
        /// Displaying of the menu is cancelled in case of any exception.
        /// </summary>
        /// <param name="control">The control in which the menu is to be displayed.</param>
        /// <param name="pos">The Point at which to display the menu.</param>
        public void Show(TpsControl control, Point pos)
        {
            try
            {
                // The popup is placed relative to the control, not the command bar, with a minimum
                // width of 120 pixels.
                MenuFrm frm = new MenuFrm(control, this, pos, false, 120);
                frm.Font = control.Font;

                // PopUp runs after the form exists but before it is shown, so handlers can still
                // change the items that get measured and drawn.
                OnPopUp(EventArgs.Empty);

                frm.Show();
                // Subscribing after Show means a focus loss during Show itself closes nothing.
                frm.LostFocus += new EventHandler(MenuLostFocus);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "Show", ex);
            }
        }
    }
}
