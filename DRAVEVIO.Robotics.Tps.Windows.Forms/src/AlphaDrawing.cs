using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
	/// <summary>
	/// Class to enable drawing with transparency on CE .NET
	/// </summary>
	internal static class AlphaDrawing
	{
		
			#region Constants...
			public enum SourceConstantAlpha : byte
			{
				Transparent = 0, // fully transparent
				Opaque = 255 // fully opaque
			}

			public enum AlphaFormat : byte
			{
				AC_SRC_ALPHA = 1 // use source alpha
			}

			public enum BlendOperation : byte
			{
				AC_SRC_OVER = 0 // only valid value
			}

			public enum BlendFlags : byte
			{
				Zero = 0 // only valid value
			}
		
			#endregion

			#region Structures...
			/// <summary>
			/// Field order and byte size must match the native BLENDFUNCTION layout that AlphaBlend
			/// receives by value.
			/// </summary>
			public struct BlendFunction
			{
				public byte BlendOp; // source blend operation
				public byte BlendFlags; // source blend flags
				public byte SourceConstantAlpha; // source constant alpha (should be 0-255)
				public byte AlphaFormat; // source alpha format
			}
			#endregion

			// This is the AlphaBlend native platform invoke signature
			[DllImport("coredll.dll")]
			internal extern static int AlphaBlend(
				IntPtr hdcDest, // handle to destination DC
				int xDest, // x-coord of upper-left corner
				int yDest, // y-coord of upper-left corner
				int cxDest, // destination width
				int cyDest, // destination height
				IntPtr hdcSrc, // handle to source DC
				int xSrc, // x-coord of upper-left corner
				int ySrc, // y-coord of upper-left corner
				int cxSrc, // source width
				int cySrc, // source height
				BlendFunction blendFunction); // alpha-blending function

			public static void Draw(Graphics gx, Bitmap image, byte transp, int x, int y)
			{
				
				
				using (Graphics gxTemp = Graphics.FromImage(image))
				{
					IntPtr hdc = gx.GetHdc();
					IntPtr hdcTemp = gxTemp.GetHdc();
					BlendFunction blendFunc = new BlendFunction();
					blendFunc.BlendOp = (byte)BlendOperation.AC_SRC_OVER;
					blendFunc.BlendFlags = (byte)BlendFlags.Zero;
					blendFunc.SourceConstantAlpha = transp;
					// With no source-alpha flag, any per-pixel alpha in the bitmap is ignored;
					// transp alone sets the opacity of the whole image, from 0 transparent to 255
					// opaque.
					blendFunc.AlphaFormat = 0;
				
					// Equal source and destination sizes, so the bitmap is drawn at its own size
					// without stretching.
					AlphaBlend(hdc,x,y,image.Width,image.Height,hdcTemp,0,0,image.Width,image.Height,blendFunc);	
					
					// Both device contexts are released before the using block disposes gxTemp.
					gx.ReleaseHdc(hdc);
					gxTemp.ReleaseHdc(hdcTemp);
				}
			} 

	}


}
