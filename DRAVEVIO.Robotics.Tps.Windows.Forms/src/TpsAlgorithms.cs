/*
 * Wraps and truncates text to a pixel width by measuring it repeatedly with
 * Graphics.MeasureString. TpsMeasureString splits text into lines that fit a rectangle, asking
 * FitString for each line; FitString finds the longest fitting prefix with FindPosition's halving
 * search and cuts it back to a space with FindFirstWhitespace. The four cache fields let FitString
 * start its search from the last result when the same line length, width and font come back, and
 * TpsMeasureString resets them on every call. TruncateSingleString cuts one line and appends an
 * end string, and SplitString calls it repeatedly to break text into rows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
	/// <summary>
	/// Internal class created to implement tps algorithms.
	/// </summary>

	internal class TpsAlgorithms
	{
		/// <summary>
		/// Passed to ExceptionHandler as the source name in the static-style calls.
		/// </summary>
		private const string _THIS = "TpsAlgoritms.cs";

		/// <summary>
		/// Margin taken off every width given to TruncateSingleString and SplitString, so text
		/// never runs flush to the edge.
		/// </summary>
		private const int EXTRA_WIDTH = 10;

		/// <summary>
		/// Prefix length FindPosition returned last time; zero means there is no cached start.
		/// </summary>
		private int _idealPos = 0;
		private int _previousWidth = - 1;
		private Font _previousFont = null;
		private int _previousStringLength = - 1;
		
		// Function to get size of a string when drawn with a specific font.
		public SizeF TpsMeasureString(string text, Font font, Rectangle rectangleToFit, Graphics gx, ref ArrayList textArr)
		{
			int iStrPos = 0;
			float height = 0;
			float width = 0;
			string str = text, prevStr = string.Empty;
			SizeF size = new SizeF(0, 0);
			MeasureStringItem item;
						
			// The cache is cleared so that no start position carries over from an earlier call.
			_idealPos = 0;
			_previousWidth = - 1;
			_previousFont = null;
			_previousStringLength = -1;

			try
			{	
				size = gx.MeasureString(text, font);
			
				// Text that fits whole becomes a single item, and its own size is returned.
				if ((int)size.Width <= rectangleToFit.Width)
				{
					width = size.Width;
					height = size.Height;
					item = new MeasureStringItem(text,size);
					textArr.Add(item);
					return new SizeF(width, height);

				}

				while (iStrPos < text.Length)
				{
					// Only one leading space is dropped per pass, so further leading spaces are
					// dropped on later passes.
					if (str[0].ToString() == " ")
					{
						str = str.Substring(1);
						iStrPos++;						
					}
					
					size = gx.MeasureString(str, font);
					
					// A remainder narrower than the box is the last line, and advancing iStrPos by
					// its full length ends the loop.
					if (size.Width < rectangleToFit.Width)
					{
						iStrPos += str.Length;
						item = new MeasureStringItem(str,size);
						textArr.Add(item);
					}
					else
					{
						prevStr = FitString(str, font, rectangleToFit.Width, gx, ref size);
						// An empty prefix means no space-bounded piece fits, so the whole text is
						// returned as one unwrapped item and the lines gathered so far are
						// discarded.
						if (prevStr.Length == 0)
						{
							size = gx.MeasureString(text, font);
							width = size.Width;
							height = size.Height;
							item = new MeasureStringItem(text,size);
							textArr.Clear();
							textArr.Add(item);
							return new SizeF(width, height);
							
						}
						// size was measured on the probed prefix; the line kept may be shorter.
						size = gx.MeasureString(prevStr, font);
						if (size.Width > width)
							width = size.Width;
						iStrPos += prevStr.Length;
						str = str.Remove(0,prevStr.Length);
						item = new MeasureStringItem(prevStr,size);
						textArr.Add(item);
					}
					// Height grows by each line's height, and width keeps the widest wrapped line.
					height += size.Height;
				}
				
				size = new SizeF(width, height);
			}
			catch (Exception e)
			{
				ExceptionHandler.GenerateException(_THIS, "TpsMeasureString", e);
			}

			return size;
		}

		private string FitString(string text, Font font, int width, Graphics gx, ref SizeF size)
		{
			// The search starts at the middle unless the cache applies.
			int iPos = text.Length / 2;
			string str = string.Empty;
				
			try
			{	

				// The cached position is reused only when length, width and font name, size and
				// style all match the last call.
				if ((_previousStringLength == text.Length) && (_idealPos != 0) && (_previousWidth == width) && (_previousFont != null) && (_previousFont.Name == font.Name) && (_previousFont.Size == font.Size) && (_previousFont.Style == font.Style))
				{
					iPos = FindPosition(text, _idealPos, width, 0, font, gx, ref size);

				}
				else
				{
					iPos = FindPosition(text, iPos, width, 0, font, gx, ref size);
					_idealPos = iPos;
					_previousWidth = width;
					_previousFont = font;
					_previousStringLength = text.Length;
				}
			
				// The cut moves back to the last space before the fitting length, so words are not
				// split.
				int idx = FindFirstWhitespace(iPos, text);
				if (idx < 0)
				{
					str = "";
				}
				else
				{
					str = text.Substring(0, idx);
				}
			}
			catch (Exception e)
			{
				ExceptionHandler.GenerateException(_THIS, "FitString", e);
			}

			return str;
		}

		/// <summary>
		/// Returns the largest prefix length whose width fits, halving the step each call. For 20
		/// characters where 13 fit: 10 fits and so does 11, so it steps +5 to 15; 15 is too wide,
		/// so it steps 5/2=2 back to 13; 13 fits but 14 does not, so it returns 13. The method
		/// returns -1 after a handled exception.
		/// </summary>
		private int FindPosition(string text, int pos, int width,int previousPos, Font font, Graphics gx, ref SizeF size)
		{
						
			try
			{
				string str;
				
				if (pos > text.Length)
				{
					str = text;
				}
				else
				{
					str = text.Substring(0, pos);
				}
			
				int newPos = pos - previousPos;
				previousPos = pos;

				if (newPos < 0)
				{
					newPos = newPos * (-1);
				}

				size = gx.MeasureString(str, font);
				// Measured widths are truncated to int before they are compared.
				if ((int)size.Width <= width)
				{
					if (pos + 1 > text.Length)
					{
						return pos;
					}
					str = text.Substring(0, pos + 1);
					SizeF newSize = gx.MeasureString(str, font);
					if ((int)newSize.Width <= width)
					{
						newPos = newPos / 2;
						if (newPos > 1)
						{
							pos += newPos;
						}
						else
						{
							pos ++;
						}
						return FindPosition(text,pos, width, previousPos, font, gx, ref size);
					}
					return pos;
				}
				else
				{
					newPos = newPos / 2;
					if (newPos > 1)
					{
						pos -= newPos;
					}
					else
					{
						pos --;
					}
					return FindPosition(text,pos, width, previousPos, font, gx, ref size);
				}

			}
			catch (Exception e)
			{
				ExceptionHandler.GenerateException(_THIS, "FindPosition", e);
			}
			
			return -1;

		}

		/// <summary>
		/// Returns the index of the last space before pos; without one it returns pos-1, and for
		/// pos 0 it returns -1.
		/// </summary>
		private int FindFirstWhitespace(int pos, string str)
		{
			try
			{
				str = str.Substring(0, pos);
			
				for (int i = str.Length - 1; i > -1; i--)
				{					
					if (str[i].ToString() == " ")
					{
						return i;
					}				
				}
				return str.Length - 1;
			}
			catch (Exception e)
			{
				ExceptionHandler.GenerateException(_THIS, "FindFirstWhitespace", e);
			}

			return -1;
		}

		/**
		 * Truncate a single line "s" to fit "width" for the given font "f" and endString and graphics object gx.
		 * The resulting string is returned.
		 */
		public string TruncateSingleString(string s,string endString,Font f,Graphics g,int width)
		{
			int trunkIndex;			
			
			try
			{
				// For width 200 the line must fit within 190 pixels, end string included.
				width = width-EXTRA_WIDTH;
									
				if(g.MeasureString(s,f).Width<=width)
				{
					return s;
				}
				else
				{	
					//Trun index is guess for where the trunking of the line should be made. It is sometimes overestimated.
					trunkIndex = (int)(width/(f.Size*0.82));		
				
					if(trunkIndex>s.Length)
						trunkIndex = s.Length;
					//Underestimated trunkIndex, add a bit
					if(g.MeasureString(s.Substring(0,trunkIndex)+endString,f).Width<width)
					{
						for(int i=trunkIndex;i<s.Length;i++)
						{					
							if (g.MeasureString(s.Substring(0,i)+endString,f).Width>width)
							{
								// Position i is the first that overflows, so i-1 characters are
								// kept.
								return s.Substring(0,(i-1))+endString;
							}
						}
					//Overestimated trunkIndex, remove a bit
					}
					else
					{
						for(int i=trunkIndex-1;i>0;i--)
						{
							if (g.MeasureString(s.Substring(0,i)+endString,f).Width<width)
							{
								return s.Substring(0,i)+endString;
							}
						}
					}

					// Something went wrong, don't dare to trunk
					return s;
				}
			}
			catch (Exception e)
			{
				ExceptionHandler.GenerateException(this, "TruncateSingleString", e);
			}

			return null;
		}

		//Splits the string "s" into an array of strings that will fit "width" using the font "f" and graphics object gx.
		public String[] SplitString(String s,Font f,Graphics g,int width)
		{
			ArrayList strList;
			String[] strArray;
			int currentAcc,arrIdx;
			
			try
			{
				strList = new ArrayList();			
				currentAcc = 0;
				arrIdx = 0;
				// TruncateSingleString subtracts EXTRA_WIDTH again, so each row must fit width
				// minus twice that margin.
				width = width-EXTRA_WIDTH;

				if(g.MeasureString(s,f).Width<width)
				{
					strList.Add(s);					
					strArray = new string[1];					
				}
				else
				{					
					while (currentAcc<s.Length)
					{						
						string line = TruncateSingleString(s.Substring(currentAcc),"",f,g,width);
						// Where not even one character fits, the rest stays whole as the last row.
						strList.Add(line.Length == 0 ? s.Substring(currentAcc) : line);
						// The start moves on by the length of the row just added, so rows cover
						// the text in order without overlap.
						currentAcc = currentAcc + strList[arrIdx].ToString().Length;
						arrIdx++;						
					}
					strArray = new string[arrIdx];
				}
				strList.CopyTo(strArray);

			
			}
			catch (Exception e)
			{
				ExceptionHandler.GenerateException(this, "SplitString", e);				
				return null;
			}
			return strArray;
		}
	}

	/// <summary>
	/// Pairs one wrapped line with the size measured for it, as filled into TpsMeasureString's
	/// list.
	/// </summary>
	internal class MeasureStringItem
	{
		private string _str;
		private SizeF _size;

		public string text
		{
			get
			{
				return _str;
			}
			set
			{
				_str = value;
			}
		}		

		public SizeF size
		{
			get 
			{
				return _size;
			}
			set 
			{
				_size = value;
			}
		}

		public MeasureStringItem()
		{
			_str = "";
			_size = new SizeF(0,0);
		}
		public MeasureStringItem(string text,SizeF size)
		{
			_str = text;
			_size = size;
		}
	}
}
