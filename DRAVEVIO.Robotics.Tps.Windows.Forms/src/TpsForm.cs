using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

using DRAVEVIO.Robotics;
using DRAVEVIO.Robotics.Diagnostics;
using DRAVEVIO.Robotics.Tps.Drawing;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
  /// <summary>
  /// A dialog box derived form class with support for TPS controls
  /// </summary>
  public class TpsForm : TpsControl, ITpsForm
  {
		#region Member Variables
		
    public event CancelEventHandler Closing;
    public event EventHandler Closed;
    public event EventHandler Load;
    
    DialogResult _dialogResult = DialogResult.Cancel;

    internal TpsCtrlTitlePanel _pnlTitle;

    BorderStyle _controlBorderStyle;

    CommandBar _cmdBar;

    bool _closing;

		#endregion // Member Variables


    #region Constructors
    /// <summary>
    /// Create a new TpsForm
    /// </summary>
		public TpsForm() : base()
		{
			InitializeComponent();

      _controlBorderStyle = BorderStyle.None;

      _closing = false;
    }
    #endregion //Constructors


    #region Properties
    public new string Name
    {
      set 
      {
        base.Name = value;

        if (_cmdBar != null)
        {
          // Keeps the command bar name tied to the form name, e.g. "Setup" gives "SetupCmdBar".
          _cmdBar.Name = value + "CmdBar";
        }

      }
    }

    public DialogResult DialogResult
    {
      get  {  return _dialogResult;  }
			set  {  _dialogResult = value; }
    }

    public override string Text
    {
      get  {  return _pnlTitle.Text;  }
      // The panel may shorten the text, so the getter can return less than was set.
      set  {  base.Text = value;  _pnlTitle.Text = value;   }
    }

    public Image Icon
    {
      get  {  return _pnlTitle.Icon;  }
      set  {  _pnlTitle.Icon = value; }
    }

    /// <summary>
    /// Linestyle for the form
    /// </summary>
    public BorderStyle ControlBorderStyle
    {
      get
      {
        return _controlBorderStyle;
      }
      set
      {
        if( value != _controlBorderStyle )
        {
          _controlBorderStyle = value;
          ResizeControls();
          Invalidate();
        }
      }
    }

    public bool FormAppearance
    {
			get { return (_pnlTitle.FormAppearance); }
			set 
			{ 
				_pnlTitle.FormAppearance = value;

				if (value)
					ControlBorderStyle = BorderStyle.FixedSingle;
				else
					ControlBorderStyle = BorderStyle.None;
			}
    }

    public MainMenu MainMenu
    {
      get {  return _cmdBar.Menu; }
    }
    
    public Color TitleBarColor
    {
      get
      {
        return _pnlTitle.BackColor;
      }
      set
      {
        _pnlTitle.BackColor = value;
      }
    }

    public bool TitleBarVisible
    {
      get
      {
        return _pnlTitle.Visible;
      }
      set
      {
        _pnlTitle.Visible = value;
      }
    }

    public Color CmdBarColor
    {
      get
      {
        return _cmdBar.BackColor;
      }
      set
      {
        _cmdBar.BackColor = value;
      }
    }
    #endregion properties
    

    #region Initialize Component
    private void InitializeComponent()
    {
      _pnlTitle = new TpsCtrlTitlePanel();
      _cmdBar = new CommandBar();
      _cmdBar.Menu.MenuItems.Change += new EventHandler(MenuItems_Change);
      _pnlTitle.Text = "Title";
      _pnlTitle.Bounds  = new Rectangle(0,0,639,24 + 1);
      _pnlTitle.Parent = this;

      Size = new System.Drawing.Size(639,365+25);
    }
    #endregion 


    #region Methods - Public
    /// <summary>
    /// Public method to show the Tps form.  Do not use the standard show method.
    /// </summary>
    /// <param name="newParent">The new parent of the form (probably based on program architecture)</param>
    public void ShowMe(Control newParent)
    {
      Parent = newParent;

      // Assigning a null parent ends up here; the form is reported closed with DialogResult.None
      // instead of raising Load.
      if (Parent == null)
      {
        Trace.Write("[Error] DRAVEVIO.Robotics.Tps.Windows.Forms.TpsForm.ShowMe() parent has an invalid state.");

        // Force a close if tree is bogus
        DialogResult = DialogResult.None;  
        OnClosed(EventArgs.Empty);

        return;
      }
        
      // Brought to the front before Load so handlers run with the form on top.
      BringToFront();
      OnLoad(EventArgs.Empty);
    }


    /// <summary>
    /// Public method to close the Tps form.  Do not use the standard close method since
    /// tps form has a CanClose method that must be run to determing if form is allowed
    /// to be closed.
    /// </summary>
    public void CloseMe()
    {  
      // Check to make sure close is possible. This runs any onclosing functions that might prevent
      // a close.
      bool canClose = CanClose();
     
      // CanClose returns false when a handler cancels or a close is already in progress, and then
      // Closed is not raised.
      if (canClose)
      {
        try
        {
          // Set Parent control to null to force close
          if (Parent != null)
          {
            // Detaching from the parent is what takes the form off screen; the form is not
            // disposed here.
            Parent = null;
          }
        }
        catch (ObjectDisposedException ex)
        {
          Trace.Write("[Error] DRAVEVIO.Robotics.Tps.Windows.Forms.TpsForm.OnClosing Exception: " + ex.ToString());
        }

        OnClosed(EventArgs.Empty);
      }
    }
    #endregion public methods
   
    
    #region Methods - Private
    private void ResizeControls()
    {
      // The command bar is placed along the bottom edge of the client area at full width, keeping
      // its own height.
      if(MainMenu != null)
      {
        int x = 0;
        int y = ClientSize.Height - _cmdBar.Height;
        int width = ClientRectangle.Width;
        int height = _cmdBar.Height;

        // Bounds are set only when they differ, to avoid extra layout and resize work.
        if(x != _cmdBar.Left || 
           y != _cmdBar.Top ||
           width != _cmdBar.Width ||
           height != _cmdBar.Height)
        {
          _cmdBar.Bounds = new Rectangle(x, y, width, height);
        }

        // The bar is added once and brought to the front so it is drawn over the form body.
        if( !(Controls.Contains(_cmdBar)) )
        {
          _cmdBar.Parent = this;
          _cmdBar.BringToFront();
        }
      }
      else
      {
        if (_cmdBar != null)
          _cmdBar.Parent = null;
      }
    }

    private void MenuItems_Change(object sender, EventArgs e)
    {
      Invalidate();
    }
   
    private bool CanClose()
    {
      bool canClose = false;
     
      try
      {
        // _closing keeps a Closing handler that calls CloseMe again from raising Closing a second
        // time; a nested call returns false.
        lock(_pnlTitle)
        {        
          if (!_closing)
          {
            _closing = true;

            try
            {
              CancelEventArgs ce = new CancelEventArgs(false);
              OnClosing(ce);

              if (!ce.Cancel)
                canClose = true;
            }
            finally
            {
              // Also when a handler throws, so later close requests raise Closing again.
              _closing = false;
            }
          }
        }
      }
      catch (GeneralException ex)
			{
        // GeneralException is passed on with ReThrowException; other exceptions are wrapped by
        // GenerateException.
        ExceptionHandler.ReThrowException(this, "CanClose", ex); // NB! ReThrow - NOT THROW to distinguish between ordinary exceptions
			}
      catch (Exception ex)
			{
				ExceptionHandler.GenerateException(this, "CanClose", ex);
      }

      return canClose;
    }
    #endregion private methods
    

    #region Methods - Dispose
    protected override void Dispose(bool disposing)
    {
      try
      {
        // Only the first failure of the command bar or base dispose is kept, and it is raised
        // after both have been tried.
        Exception eSaved = null;
        
        if(!IsDisposed)
        {
          if(disposing)
          {
            try
            {
              if (_cmdBar != null)
              {
                _cmdBar.Dispose();
                _cmdBar = null;
              }
            }
            catch(ObjectDisposedException ex)
            {
              ExceptionHandler.TraceHandledSystemExceptions(this, "Dispose", ex);
            }
            catch(Exception ex)
            {
            	if(eSaved == null)
            		eSaved = ex;
            }

            try
            {
              base.Dispose(disposing);
            } 
            catch(Exception ex)
            {
            	if(eSaved == null)
            		eSaved = ex;
            }
          }
        }
        
        if(eSaved != null)
        	throw eSaved;
      }
      catch(Exception ex)
      {
				ExceptionHandler.GenerateException(this, "Dispose", ex);
      }
    }
    #endregion //Methods - Dispose

    #region Methods - Events
    /// <summary>
    /// OnClosing method
    /// </summary>
    protected virtual void OnClosing(CancelEventArgs e)
    {
      if(Closing != null)
        Closing(this, e);
    }

    /// <summary>
    /// OnClosed method
    /// </summary>
    protected virtual void OnClosed(EventArgs e)
    {
      if(Closed != null)
				Closed(this, e);
    }

    /// <summary>
    /// A form load event, occurs when the form is loaded.
    /// This event is raised when the form is shown the first time
    /// </summary>
    /// <param name="e">The args for this event</param>
    protected virtual void OnLoad(EventArgs e)
    {
      if(Load != null)
				Load(this, e);
    }

    /// <summary>
    /// OnPaint method
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      if (ControlBorderStyle != BorderStyle.None)
      {
        // Frame from under the caption to the bottom right corner, drawn with the caption's border
        // pen.
        e.Graphics.DrawRectangle(_pnlTitle.BorderPen, 0, _pnlTitle.Bottom, ClientRectangle.Width - 1, ClientRectangle.Height - _pnlTitle.Bottom - 1);
      }

      // The command bar shows only while the menu has items.
      if (this.MainMenu.MenuItems.Count > 0)
      {
        _cmdBar.Visible = true;
      }
      else
      {
        _cmdBar.Visible = false;
      }

      base.OnPaint(e);
    }

    /// <summary>
    /// Default cancel event.  Closes form.
    /// </summary>
    protected virtual void CancelItem_Click(object sender, EventArgs e)
    {
			// Close Form.
      _dialogResult = DialogResult.Cancel;
			CloseMe();
    }

    /// <summary>
    /// Default action event.  Closes form.
    /// </summary>
    protected virtual void ActionItem_Click(object sender, EventArgs e)
    {
			// Close Form.
			_dialogResult = DialogResult.OK;
			CloseMe();
    }

    protected override void OnResize(EventArgs e)
    {
      ResizeControls();
      // Controls are laid out before base handling so Resize handlers see the command bar in
      // place.
      base.OnResize(e);
    }
    #endregion //Methods - Events
  }
}
