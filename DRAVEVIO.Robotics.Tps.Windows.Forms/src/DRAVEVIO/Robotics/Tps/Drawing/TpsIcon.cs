using System;
using System.Drawing;
using DRAVEVIO.Robotics;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Tps.Drawing
{
	/// <summary>
	/// This class is the container of all icons
	/// </summary>
	public abstract class TpsIcon
	{
		#region Private variables
		//------------------------------------------------------------------------
		// Private static member variables
		//------------------------------------------------------------------------
		private const string _THIS = "TpsIcon.cs";	// The actual name of this file
		/// <summary>
		/// One resource manager shared by all icon getters, made once in the static constructor.
		/// </summary>
		private static TpsResourceManager _tpsRM;
		#endregion
		
		#region Construction
		// A private constructor to disable creation of objects
		private TpsIcon() : base( )
		{
		}

		/// <summary>
		/// A static TpsIcon constructor 
		/// </summary>
		static TpsIcon( )
		{
			// If creation fails, GeneralException goes through ReThrowException and other
			// exceptions through GenerateException.
			try
			{
				_tpsRM = new TpsResourceManager();
			}
			catch (GeneralException e)	// Re-throw - NOT throw
			{
				ExceptionHandler.ReThrowException(_THIS, "TpsIcon", e);  // Re-thrown
			}	
			catch (Exception e)
			{
				ExceptionHandler.GenerateException(_THIS, "TpsIcon", e);
			}	
		}
		#endregion
		
		#region Public property interface
		/// <summary>
		/// A warning icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image Warning
		{
			// Every getter asks the resource manager again on each read, so callers should keep
			// the Image rather than read in a loop.
			get 
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tpu-waringSign16.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get Warning", e);
				}	
				return null;
			}			 
		}
		
		
		/// <summary>
		/// An error icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image Error
		{
			get 
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tpu-error16.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get Error", e);
				}	
				return null;
			}			 
		}
		
		
		/// <summary>
		/// An Info icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image Info
		{
			get 
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tpu-information16.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get Info", e);
				}	
				return null;
			}			 
		}
		

		/// <summary>
		/// A Login icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image Login
		{
			get 
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("login_32.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get Login", e);
				}	
				return null;
			}			 
		}


		/// <summary>
		/// A BuildPanel motion pointer icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image MotionPointer
		{
			get 
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tpu-IRB16.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get MotionPointer", e);
				}	
				return null;
			}			 
		}


		/// <summary>
		/// A BuildPanel select button down icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image SelectButtonDown
		{
			get 
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("selectbutton48down.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get SelectButtonDown", e);
				}	
				return null;
			}			 
		}


		/// <summary>
		/// A BuildPanel select button up icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image SelectButtonUp
		{
			get 
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("selectbutton48up.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get SelectButtonUp", e);
				}	
				return null;
			}			 
		}


		/// <summary>
		/// A Backup icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image Backup
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("TpsBackup.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get Backup", e);
				}
				return null;
			}
		}


		/// <summary>
		/// A BackupPressed icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image BackupPressed
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("TpsBackupPressed.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get BackupPressed", e);
				}
				return null;
			}			 
		}


		/// <summary>
		/// A JoystickLock lock icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image JoystickLock
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("TpsJoystickLockUnlocked.jpg");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get JoystickLock", e);
				}
				return null;
			}			 
		}

		/// <summary>
		/// A JoystickLock lock icon selected.
		/// </summary>
		/// <returns>Image</returns>
		public static Image JoystickLockSel
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("TpsJoystickLockUnlockedSel.jpg");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get JoystickLockSel", e);
				}
				return null;
			}			 
		}


		/// <summary>
		/// An OpenSaveDetails icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image OpenSaveDetails
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("TpsOpenSaveDetails.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get OpenSaveDetails", e);
				}
				return null;
			}	
		}
		
		
		/// <summary>
		/// An OpenSaveDetailsSel icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image OpenSaveDetailsSel
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("TpsOpenSaveDetailsSel.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get OpenSaveDetailsSel", e);
				}
				return null;
			}				
		}
		
		
		/// <summary>
		/// An OpenSaveList icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image OpenSaveList
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("TpsOpenSaveList.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get OpenSaveList", e);
				}
				return null;
			}	
		}


		/// <summary>
		/// An OpenSaveListSel icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image OpenSaveListSel
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("TpsOpenSaveListSel.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get OpenSaveListSel", e);
				}
				return null;
			}	
		}
		
		
		/// <summary>
		/// A radio button empty icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image RadioEmpty
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tps-radioempty.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get RadioEmpty", e);
				}
				return null;
			}	
		}

		/// <summary>
		/// A radio button selected icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image RadioSelected
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tps-radioselected.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get RadioSelected", e);
				}
				return null;
			}	
		}
		
		
		/// <summary>
		/// An Restore button icon icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image RestoreButton
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("TpsRestore.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get RestoreButton", e);
				}
				return null;
			}	
		}
		
		
		/// <summary>
		/// An RestoreButtonPressed icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image RestoreButtonPressed
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("TpsRestorePressed.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get RestoreButtonPressed", e);
				}
				return null;
			}				
		}


		/// <summary>
		/// A Jogging icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image Jogging
		{
			get 
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tpu-Jogging32.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get Jogging", e);
				}	
				return null;
			}			 
		}


		/// <summary>
		/// A ProgramPointerGreen icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image ProgramPointerGreen
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tpu-programPointerG16.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get ProgramPointerGreen", e);
				}
				return null;
			}			 
		}


		/// <summary>
		/// A ProgramPointerRed icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image ProgramPointerRed
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tpu-programPointerR16.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get ProgramPointerRed", e);
				}
				return null;
			}			 
		}


		/// <summary>
		/// A ProgramPointerYellow icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image ProgramPointerYellow
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tpu-programPointerY16.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get ProgramPointerYellow", e);
				}
				return null;
			}			 
		}


		/// <summary>
		/// A RobotActive icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image RobotActive
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tpu-RobotActive.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get RobotActive", e);
				}
				return null;
			}			 
		}


		/// <summary>
		/// A RobotInActive icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image RobotInActive
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tpu-RobotInactive.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get RobotInActive", e);
				}
				return null;
			}			 
		}


		/// <summary>
		/// A TreeDot icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image TreeDot
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tree-dot.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get TreeDot", e);
				}
				return null;
			}			 
		}


		/// <summary>
		/// A TreeMinus icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image TreeMinus
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tree-minus.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get TreeMinus", e);
				}
				return null;
			}			 
		}


		/// <summary>
		/// A TreePlus icon.
		/// </summary>
		/// <returns>Image</returns>
		public static Image TreePlus
		{
			get
			{
				try
				{
					// Last line of defence
					return _tpsRM.GetImage("tree-plus.gif");  // OK
				}
				catch (Exception e)  // Only untreated exceptions!!
				{
					ExceptionHandler.GenerateException(_THIS, "get TreePlus", e);
				}
				return null;
			}			 
		}
		#endregion
	}
}
