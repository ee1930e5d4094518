using System;
using System.Collections;
using System.Drawing;
using System.Reflection;

using DRAVEVIO.Robotics.Tps.Globalization;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
	//--------------------------------------------------------------------------
	/// <summary> 
	/// This class manages fonts for being consistent between ds controls.
	/// The default font family is Tahoma; Chinese, Japanese and Korean
	/// use font families of their own.
	/// </summary>
	//--------------------------------------------------------------------------
	public class TpsFont
	{
		#region Fields
		
		const string _THIS = "TpsFont";		
		private static ArrayList _fontFamilies;
		private static string _fontFamilySel;
		private static string _defaultFontFamily;
		private static Font _font8;
		private static Font _font8b;
		private static Font _font9;
		private static Font _font9b;
		private static Font _font10;
		private static Font _font10b;
		private static Font _font11;
		private static Font _font11b;
		private static Font _font12;
		private static Font _font12b;
		private static Font _font13;
		private static Font _font13b;
		private static Font _font14;
		private static Font _font14b;
		private static Font _font15;
		private static Font _font15b;
		private static Font _font16;
		private static Font _font16b;
		private static Font _font17;
		private static Font _font17b;
		private static Font _font18;
		private static Font _font18b;
		private static Font _font19;
		private static Font _font19b;
		private static Font _font20;
		private static Font _font20b;
		private static Font _rapidFont;
		
		#endregion
		
		#region OutsideConstructors...
		private TpsFont()
		{
		}
		#endregion

		#region ClassConstructor...
		static TpsFont()
		{
					

			try
			{

				// The default family must be set before SetFont runs, because SetFontFamily
				// compares against _fontFamilySel. An exception here is logged, not rethrown, so
				// the class still loads with whatever was set.
				_defaultFontFamily = "Tahoma";
				_fontFamilies = new ArrayList();
				_fontFamilies.Add(_defaultFontFamily);			
				_fontFamilySel = _defaultFontFamily;
			
				TpsCultureInfo.Changed += new TpsCultureInfoEventHandler(TpsCultureInfo_Changed);
				SetFont(TpsCultureInfo.GetLanguage());				
			}		
			catch (Exception ex)
			{
				ExceptionHandler.GenerateException(_THIS, _THIS, ex);
			}
		}
		#endregion
		
		#region PublicMembers...

		/// <summary>
		/// Gets the metric Font8.
		/// </summary>
		public static Font Font8
		{
			get
			{
				// The returned instance is shared by all callers. Disposing it leaves the cache
				// handing out a disposed font until the next family change. A language change
				// disposes it too, so read the property again rather than keeping the Font.
				try
				{
					// All FontN and FontNb properties follow this pattern. Their names must keep
					// the Font<size> and Font<size>b form, because DesignerFont finds them by that
					// name through reflection. A new size also needs its field disposed in
					// SetFontFamily.
					return CreateFont(ref _font8, 8, FontStyle.Regular);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font8", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font8b.
		/// </summary>		
		public static Font Font8b
		{
			get
			{
				try
				{
					return CreateFont(ref _font8b, 8, FontStyle.Bold);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font8b", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font9.
		/// </summary>
		public static Font Font9
		{
			get
			{
				try
				{
					return CreateFont(ref _font9, 9, FontStyle.Regular);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font9", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font9b.
		/// </summary>		
		public static Font Font9b
		{
			get
			{
				try
				{
					return CreateFont(ref _font9b, 9, FontStyle.Bold);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font9b", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font10.
		/// </summary>
		public static Font Font10
		{
			get
			{
				try
				{
					return CreateFont(ref _font10, 10, FontStyle.Regular);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font10", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font10b.
		/// </summary>		
		public static Font Font10b
		{
			get
			{
				try
				{
					return CreateFont(ref _font10b, 10, FontStyle.Bold);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font10b", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font11.
		/// </summary>
		public static Font Font11
		{
			get
			{
				try
				{
					return CreateFont(ref _font11, 11, FontStyle.Regular);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font11", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font11b.
		/// </summary>		
		public static Font Font11b
		{
			get
			{
				try
				{
					return CreateFont(ref _font11b, 11, FontStyle.Bold);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font11b", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font12.
		/// </summary>
		public static Font Font12
		{
			get
			{
				try
				{
					return CreateFont(ref _font12, 12, FontStyle.Regular);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font12", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font12b.
		/// </summary>		
		public static Font Font12b
		{
			get
			{
				try
				{
					return CreateFont(ref _font12b, 12, FontStyle.Bold);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font12b", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font13.
		/// </summary>
		public static Font Font13
		{
			get
			{
				try
				{
					return CreateFont(ref _font13, 13, FontStyle.Regular);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font13", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font13b.
		/// </summary>		
		public static Font Font13b
		{
			get
			{
				try
				{
					return CreateFont(ref _font13b, 13, FontStyle.Bold);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font13b", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font14.
		/// </summary>
		public static Font Font14
		{
			get
			{
				try
				{
					return CreateFont(ref _font14, 14, FontStyle.Regular);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font14", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font14b.
		/// </summary>		
		public static Font Font14b
		{
			get
			{
				try
				{
					return CreateFont(ref _font14b, 14, FontStyle.Bold);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font14b", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font15.
		/// </summary>
		public static Font Font15
		{
			get
			{
				try
				{
					return CreateFont(ref _font15, 15, FontStyle.Regular);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font15", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font15b.
		/// </summary>		
		public static Font Font15b
		{
			get
			{
				try
				{
					return CreateFont(ref _font15b, 15, FontStyle.Bold);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font15b", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font16.
		/// </summary>
		public static Font Font16
		{
			get
			{
				try
				{
					return CreateFont(ref _font16, 16, FontStyle.Regular);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font16", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font16b.
		/// </summary>		
		public static Font Font16b
		{
			get
			{
				try
				{
					return CreateFont(ref _font16b, 16, FontStyle.Bold);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font16b", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font17.
		/// </summary>
		public static Font Font17
		{
			get
			{
				try
				{
					return CreateFont(ref _font17, 17, FontStyle.Regular);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font17", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font17b.
		/// </summary>		
		public static Font Font17b
		{
			get
			{
				try
				{
					return CreateFont(ref _font17b, 17, FontStyle.Bold);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font17b", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font18.
		/// </summary>
		public static Font Font18
		{
			get
			{
				try
				{
					return CreateFont(ref _font18, 18, FontStyle.Regular);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font18", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font18b.
		/// </summary>		
		public static Font Font18b
		{
			get
			{
				try
				{
					return CreateFont(ref _font18b, 18, FontStyle.Bold);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font18b", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font19.
		/// </summary>
		public static Font Font19
		{
			get
			{
				try
				{
					return CreateFont(ref _font19, 19, FontStyle.Regular);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font19", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font19b.
		/// </summary>		
		public static Font Font19b
		{
			get
			{
				try
				{
					return CreateFont(ref _font19b, 19, FontStyle.Bold);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font19b", ex);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the metric Font20.
		/// </summary>
		public static Font Font20
		{
			get
			{
				try
				{
					return CreateFont(ref _font20, 20, FontStyle.Regular);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font20", ex);
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the metric Font20b.
		/// </summary>		
		public static Font Font20b
		{
			get
			{
				try
				{
					return CreateFont(ref _font20b, 20, FontStyle.Bold);
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "Font20b", ex);
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the font used in commandbars.
		/// </summary>

		public static Font CommandBarFont
		{
			get
			{
				try
				{
					// Resolved through Font12b on every get, so it follows family changes. Its
					// name does not start with "Font", so GetFontNames leaves it out.
					return Font12b;
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "CommandBarFont", ex);
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the font used in captions for forms.
		/// </summary>

		public static Font CaptionFont
		{
			get
			{
				try
				{
					return Font10b;
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "CaptionFont", ex);
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the font used to identify a rapid editor.
		/// </summary>

		public static Font RapidFont
		{
			get
			{
				try
				{				
					// A fixed family, unaffected by language changes and never disposed by
					// SetFontFamily. If creation fails, null is returned and creation is tried
					// again on the next get.
					if ( _rapidFont == null )
					{
						_rapidFont = new Font("Courier New", 16, FontStyle.Bold);
					}
				}
				catch (Exception ex)
				{
					ExceptionHandler.GenerateException(_THIS, "RapidFont", ex);
				}
				return _rapidFont;
			}
		}
				
		#endregion

		#region PrivateMethods...		
		private static Font CreateFont(ref Font font, int emSize, FontStyle style)
		{
			try
			{				
				// font is the cache field itself, passed by ref, so the new instance is kept for
				// later calls. It takes the family selected at the moment it is created.
				if (font == null)
					font = new Font(_fontFamilySel, emSize, style);
				return font;
			}
			catch (Exception ex)
			{
				ExceptionHandler.GenerateException(_THIS, "CreateFont", ex);
			}
			return null;
		}

		private static void DisposeFont(ref Font font)
		{
			try
			{
				if(font!=null)
				{
					font.Dispose();
				}
				font=null;
			}
			catch(Exception ex)
			{
				ExceptionHandler.GenerateException(_THIS,"DisposeFont",ex);
			}
			
		}

		private static void TpsCultureInfo_Changed(object sender, TpsCultureInfoEventArgs e)
		{
			try
			{
				// An empty family name from the event selects the default family.
				TpsFont.SetFontFamily(e.FontFamilyName);
			}
			catch (Exception ex)
			{
				ExceptionHandler.GenerateException(_THIS, "TpsCultureInfo_Changed", ex);
			}
		}

		private static bool SetFont(string culture)
		{
			string fontFamily = string.Empty;
			
			try
			{
				// Only the two-letter codes zh, ja and ko, in any case, get their own family. Any
				// other code leaves fontFamily empty, which SetFontFamily treats as the default. A
				// null culture throws here, is logged, and also ends in the default.
				switch (culture.ToLower())
				{

					// Chinese uses the font NSimSun
					case "zh" :
						{
							fontFamily = "NSimSun";
							break;
						}
					// Japanese uses the font Ms Gothic
					case "ja" :
						{
							fontFamily = "MS Gothic";
							break;
						}
					// Korean uses the font Gulim
					case "ko" :
						{
							fontFamily = "Gulim";
							break;
						}
					default :
						{
							//The default font is used for all other languages
							break;
						}
				}	

			}		
			catch (Exception ex)
			{
				ExceptionHandler.GenerateException(_THIS, "SetFont", ex);
			}
			return SetFontFamily(fontFamily);
		}
		
		private static bool SetFontFamily(string fontFamilyName)
		{
			try
			{
				// Returns true without touching the cached fonts when the requested family is
				// already selected, or when an empty name asks for the default while it is
				// selected.
				if (_fontFamilySel.CompareTo(fontFamilyName) == 0)
				{
					return true;
				}
			
				if ((fontFamilyName.Length == 0) && (_fontFamilySel == _defaultFontFamily))
				{
					return true;
				}
			
				if (fontFamilyName.Length == 0)
				{
					fontFamilyName = _defaultFontFamily;
				}
			
				int index = -1;
				// A family enters _fontFamilies only after it was constructed once, so the list
				// holds no duplicates and the last match is the only one.
				for (int i = 0; i < _fontFamilies.Count; i++)
				{
					if (_fontFamilies[i].ToString() == fontFamilyName)
					{
						index = i;
					}
				}
			
				if (index != -1)
				{
					_fontFamilySel = _fontFamilies[index].ToString();
				}
				else
				{
					try
					{
						// Probe that the family can be constructed. If this throws, false is
						// returned, and both the selection and the cached fonts stay as they were.
						Font font = new Font(fontFamilyName, 5, FontStyle.Regular);
						if (font == null)
						{
							throw new Exception();
						}
						font.Dispose();
					}
					catch (Exception ex)
					{
						ExceptionHandler.TraceHandledSystemExceptions(_THIS, "SetFontFamily", ex);
						return false;
					}
					_fontFamilySel = fontFamilyName;
				
					_fontFamilies.Add(fontFamilyName);
				
				}

				// Dispose every cached font so the getters rebuild them in the new family. Font
				// references callers still hold are now disposed. Every FontN and FontNb field
				// must be listed here.
				TpsFont.DisposeFont(ref _font8);
				TpsFont.DisposeFont(ref _font8b);
				TpsFont.DisposeFont(ref _font9);
				TpsFont.DisposeFont(ref _font9b);
				TpsFont.DisposeFont(ref _font10);
				TpsFont.DisposeFont(ref _font10b);
				TpsFont.DisposeFont(ref _font11);
				TpsFont.DisposeFont(ref _font11b);
				TpsFont.DisposeFont(ref _font12);
				TpsFont.DisposeFont(ref _font12b);
				TpsFont.DisposeFont(ref _font13);
				TpsFont.DisposeFont(ref _font13b);
				TpsFont.DisposeFont(ref _font14);
				TpsFont.DisposeFont(ref _font14b);
				TpsFont.DisposeFont(ref _font15);
				TpsFont.DisposeFont(ref _font15b);
				TpsFont.DisposeFont(ref _font16);
				TpsFont.DisposeFont(ref _font16b);
				TpsFont.DisposeFont(ref _font17);
				TpsFont.DisposeFont(ref _font17b);
				TpsFont.DisposeFont(ref _font18);
				TpsFont.DisposeFont(ref _font18b);
				TpsFont.DisposeFont(ref _font19);
				TpsFont.DisposeFont(ref _font19b);
				TpsFont.DisposeFont(ref _font20);
				TpsFont.DisposeFont(ref _font20b);
				return true;
			}
			catch (Exception ex)
			{
				ExceptionHandler.GenerateException(_THIS, "SetFontFamily", ex);
			}
			return false;
		}
		#endregion	
  }


	/// <summary>
	/// Refers to one of the fonts of TpsFont by the name of its property.
	/// </summary>
	public class DesignerFont
	{
		private Font _font;
		private string _fontName;

		/// <summary>
		/// The  font of this DesignerFont instance
		/// </summary>
		public System.Drawing.Font Font
		{
			get
			{
				// Looked up by name on every get, so the instance built after the latest language
				// change is returned. A name that matches no public property of TpsFont makes
				// GetProperty return null and the next line throw.
				Type type = typeof(TpsFont);
				PropertyInfo pi = type.GetProperty(_fontName);
				_font = (Font) pi.GetValue(null, null);
				return _font;
			}
		}


		/// <summary>
		/// Defines the font name for a DesignerFont instance. This name is used when 
		/// implementing the font handling in forms and controls. 
		/// </summary>
		public string FontName
		{
			get
			{
				return _fontName;
			}
			set
			{
				_fontName = value;
			}
		}


		/// <summary>
		/// Constructs a new Font.
		/// </summary>
		/// <param name="fontName">Font name</param>
		public DesignerFont(string fontName)
		{
			_fontName = fontName;
		}

		/// <summary>
		/// Builds the property name from size and bold flag; for example, 12 points bold gives
		/// "Font12b". Only whole-number sizes from 8 to 20 match a TpsFont property.
		/// </summary>
		internal DesignerFont(Font font) : this(String.Format("Font{0}{1}",font.Size,((int)font.Style & (int)FontStyle.Bold) == (int)FontStyle.Bold ? "b": string.Empty))
		{
		}

		/// <summary>
		/// This methods returns all font names implemented in <see cref="DRAVEVIO.Robotics.Tps.Windows.Forms.TpsFont"/>.
		/// </summary>
		/// <returns>ArrayList with font names</returns>
		public static ArrayList GetFontNames()
		{		
			Type type = typeof(TpsFont);
			PropertyInfo[] propInfo = type.GetProperties();
			ArrayList fontList = new ArrayList();
			foreach (PropertyInfo p in propInfo)
			{
				// Picks up the 26 FontN and FontNb properties; CommandBarFont, CaptionFont and
				// RapidFont are left out.
				if (p.Name.StartsWith("Font"))
				{
					fontList.Add(p.Name);
				}
			}
			return fontList;
		}

		/// <summary>
		/// Overrides inherited method.
		/// </summary>		
		public override string ToString()
		{
			return _fontName;
		}

		/// <summary>
		/// Gets the size of the font.
		/// </summary>
		public float Size
		{
			get
			{
				return Font.Size;
			}
		}
		
		/// <summary>
		/// Indicates whether the font is Bold.
		/// </summary>
		public bool Bold
		{
			get
			{
				// A bitwise test, so bold combined with other styles still counts as bold.
				return ((int)Font.Style & (int)FontStyle.Bold) == (int)FontStyle.Bold;
			}
		}
	}
}
