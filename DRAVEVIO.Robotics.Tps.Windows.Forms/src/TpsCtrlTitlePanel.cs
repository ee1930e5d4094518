using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Tps.Drawing;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
	/// <summary>
	/// Title for a TpsForm
	/// </summary>
	public class TpsCtrlTitlePanel : TpsControl
	{

    #region Member Variables
    /// <summary>
    /// Height of one title row; the collapsed caption is this tall and the expanded caption grows
    /// by this much per wrapped line.
    /// </summary>
    private const int TitleRowHeight = 24; 
    /// <summary>
    /// FormAppearance reads true only while BackColor equals this exact color, so setting any other
    /// caption color turns it off.
    /// </summary>
    private static readonly Color FormCaptionColor = Color.Blue;
    
		Image _icon;
		const int ImageOffset = 2;
		const int ImageSize = 16;

		Font _font;
		System.Drawing.Imaging.ImageAttributes _imageAttributes;
    
		Brush _brushForeColor;
        internal Brush _brushBlack = null;
		Brush _brushActCaptionTxt = null;
		internal Pen _borderPen;

		TpsAlgorithms _tpsAlg;
		/// <summary>
		/// Wrapped lines of the full title, filled on mouse down and drawn only while
		/// _drawExtendedTitle is set.
		/// </summary>
		string[] _strTitleArr;
		bool _drawExtendedTitle = false;
		/// <summary>
		/// Untruncated title; base.Text may hold a shortened copy ending in "...", so every
		/// re-truncation starts from this value.
		/// </summary>
		string _completeTitle;		 
		/// <summary>
		/// Copy of the full title kept across a press, because Title is cleared while the expanded
		/// text is shown.
		/// </summary>
		string _temporaryTitle;
    #endregion //Member Variables


    #region Constructors
    /// <summary>
    /// Create a new TpsPanelTitle
    /// </summary>
		public TpsCtrlTitlePanel() : base()
		{
			InitializeComponent();

			_font         = TpsFont.CaptionFont;
			_brushForeColor = new SolidBrush(ForeColor);
			_borderPen    = new Pen(SystemColors.WindowFrame);
			_icon         = null;
			_tpsAlg       = new TpsAlgorithms();
		}
    #endregion //Constructors


    #region Properties
      /// <summary>
      /// Gets or sets the text associated with the control.
      /// </summary>
      public override string Text
      {
          get
          {
              return base.Text;
          }
          set 
          {
              // Comparing against base.Text means a value equal to the truncated text is ignored,
              // so _completeTitle keeps the longer title.
              if (base.Text != value)
              {	_completeTitle = value;
                  // The shown text is cut to fit Width minus TextOffset; a null or empty value is
                  // kept as is.
                  base.Text = UpdateText(_completeTitle);
                  Invalidate();
              }
          }
      }

    /// <summary>
    /// Title of the form
    /// </summary>
    public string Title
		{
			get { return Text;  }
			set { Text = value; }
		}

		public Pen BorderPen
    {
      get  { return _borderPen; }
    } 

    /// <summary>
    /// Icon
    /// </summary>
    public Image Icon
    {
      get
      {
        return _icon;
      }
      set
      {
        if (!object.ReferenceEquals(_icon, value))
        {
          _icon = value;

          if (_icon != null && _imageAttributes == null)
          {
            // Transparent color
            _imageAttributes = new System.Drawing.Imaging.ImageAttributes();
            // Magenta pixels in the icon are drawn transparent; the attributes are made once and
            // kept even if the icon is later cleared.
            _imageAttributes.SetColorKey(Color.Magenta, Color.Magenta);
          }

          // Update title text to compensate for icon
          base.Text = UpdateText(_completeTitle);
          Invalidate();
        }
      }
    }

    public bool FormAppearance
    {
			get { return (BackColor.Equals(FormCaptionColor)); }
			set 
			{
				if(value)
          BackColor = FormCaptionColor;
				else
          BackColor = Color.White;

				Invalidate();
			}
    }
    #endregion //Properties
    
    
    #region Methods - Dispose
    /// <summary>
    /// IDisposable interface implementation.
    /// Clears all resources used by the control.
    /// </summary>
    /// <param name="disposing">True releases all resources</param>
		protected override void Dispose(bool disposing)
		{
			if (!IsDisposed)
			{
				if (disposing)
				{
					if (_borderPen != null)
					{
						_borderPen.Dispose();
						_borderPen = null;
					}
					if (_brushForeColor != null)
					{
						_brushForeColor.Dispose();
						_brushForeColor = null;
					}
					if (_brushBlack != null)
          {
            _brushBlack.Dispose();
            _brushBlack = null;
          }
      	if (_brushActCaptionTxt != null)
          {
            _brushActCaptionTxt.Dispose();
            _brushActCaptionTxt = null;
          }
				}	
			base.Dispose(disposing);
			}
    }
    #endregion //Methods - Dispose

    #region Methods - Events
    /// <summary>
    /// Raises the OnPaint event
    /// </summary>
    /// <param name="e">A PaintEventArgs that contains the event data</param>
    protected override void OnPaint(PaintEventArgs e)
    {
      if (_drawExtendedTitle)
      {
      	// Grows the strip to one TitleRowHeight row per wrapped line, e.g. three lines give 72
      	// pixels; mouse up restores 24.
      	Height = _strTitleArr.Length * TitleRowHeight; // drawing rect to add when long title
        this.BringToFront();
        e.Graphics.FillRectangle(Brushes.White, 0, 0, this.Width, this.Height);
      }

      if (_icon != null)
      {
        // A 16 by 16 box two pixels in from the top left; a larger icon is scaled down into it.
        Rectangle iconRect = new Rectangle(ImageOffset, (ClientRectangle.Y - 1) + ImageOffset, ImageSize, ImageSize);

        // Adjust bounds if image is smaller than our area to avoid scaling
        if (_icon.Width < iconRect.Width)
        {
          // Center align
          iconRect.X = (iconRect.Width - _icon.Width) / 2;
          iconRect.Width = _icon.Width;
        }

        if (_icon.Height < iconRect.Height)
        {
          // Center align
          iconRect.Y = (iconRect.Height - _icon.Height) / 2;
          iconRect.Height = _icon.Height;
        }

        e.Graphics.DrawImage(_icon, iconRect, 0, 0, _icon.Width, _icon.Height, 
									 System.Drawing.GraphicsUnit.Pixel, _imageAttributes);
      }

      if (Text.Length != 0)
      {
        Rectangle rc = new Rectangle(TextOffset, ClientRectangle.Y, ClientRectangle.Width - TextOffset, ClientRectangle.Height - 1);
        
        // Center align it vertically
        SizeF size = e.Graphics.MeasureString(Text, _font);
        // Centers the text vertically, e.g. a 23 pixel client height and 15 pixel text give Y = 4.
        rc.Y = (rc.Height - (int)size.Height) / 2;
       	        
        Brush brushText = _brushForeColor;        
        // With the form caption color the text is always white, whatever ForeColor is.
        if (FormAppearance)
        {
          if (_brushBlack == null)
          {
            _brushBlack = new SolidBrush(Color.Black);
          }
        	if (_brushActCaptionTxt == null)
            _brushActCaptionTxt = new SolidBrush(Color.White);
          brushText = _brushActCaptionTxt;
        }
				
        e.Graphics.DrawString(Text, _font, brushText, rc.X, rc.Y);
      }

      // Bottom separator line along the last pixel row of the strip.
      e.Graphics.DrawLine(_borderPen, 0, (ClientRectangle.Height - 1), ClientRectangle.Width, (ClientRectangle.Height - 1));

      int titleRowNumber;
      if (_drawExtendedTitle)
      {
      	titleRowNumber = 0;
     		foreach (string str in _strTitleArr)
      	{
      		// Each wrapped line is drawn 20 pixels below the one before, starting 3 pixels from
      		// the top.
      		e.Graphics.DrawString(str, TpsFont.CaptionFont, _brushForeColor, TextOffset, titleRowNumber * (TitleRowHeight - 4) + 3); //3 -> some glide on text when editing rows
          titleRowNumber++;
      	}
      }
      
			base.OnPaint(e);
    }
    
    /// <summary>
    /// Method OnMouseDown
    /// </summary>
    private void OnMouseDown(object sender, MouseEventArgs e)
    {
      try
      {
      	_temporaryTitle = _completeTitle;   // _completeTitle is original text of title when _pnlTitle.Text has been truncaed
				
				Graphics g = CreateGraphics();			
				// Only a title that was shortened (ends in a period) expands on press; a fitting
				// title does nothing.
				if(Text.EndsWith("."))
				{
					_strTitleArr = _tpsAlg.SplitString(_temporaryTitle, TpsFont.CaptionFont, g, Width - TextOffset);
					_drawExtendedTitle = true; 
					// Clearing the title stops the shortened text from being drawn underneath the
					// wrapped lines.
					Title = string.Empty; // necessary to see full text when form height is expanded
					Invalidate();
				}
				g.Dispose();
      }
			catch (Exception ex)
      {
        ExceptionHandler.HandleException(this, "OnMouseDown", ex);
			}
    }
    
    /// <summary>
    /// Method OnMouseUp
    /// </summary>
    private void OnMouseUp(object sender, MouseEventArgs e)
    {
      try
      {
        if (_drawExtendedTitle)
				{
					_drawExtendedTitle = false;
					// Restoring Title shortens it again from the saved full text for the current
					// width.
					Title = _temporaryTitle;  // to see _pnlTitle.Text once again when form height is narrowing
					// Back to one row and behind sibling controls, undoing the BringToFront done
					// while painting.
					Size = new Size(Width, TitleRowHeight);
					SendToBack();
					Invalidate();
				}
			}
      catch (Exception ex)
			{
        ExceptionHandler.HandleException(this, "OnMouseUp", ex);
      }
    }
    #endregion //Methods - Events

    #region Private Methods
    int TextOffset
    {
      get 
      {
        // Four pixels of left margin, plus the icon width when an icon is set: 4 without, 20 with.
        int offset = 4;
      	if (Icon != null)
          offset += ImageSize;
        return offset;
      } 
    }

    /// <summary>
    /// This method computes the label title value as a function
    /// of the width of panel and icon.
    /// </summary>
    /// <param name="text">The text to use to compute label title text</param>
    /// <returns>
    /// The modified text
    /// </returns>
    private string UpdateText(string text)
    {
      string finalText = text;

      if (text != null && text.Length > 0)
      {
        using (Graphics g = CreateGraphics())
        {
					// Width is measured in the caption font with the current width, so a later
					// resize does not shorten the text again by itself.
					finalText = _tpsAlg.TruncateSingleString(text, "...", TpsFont.CaptionFont, g,  Width - TextOffset);
        }
      }
    
			return finalText;
    }
    #endregion //Private Methods


    #region Initialize Component
    private void InitializeComponent()
    {
    	Size = new Size(639, TitleRowHeight);
    	
      MouseDown += new MouseEventHandler(OnMouseDown);
      MouseUp   += new MouseEventHandler(OnMouseUp); 
    }
    #endregion // Initialize Component
	}
}
