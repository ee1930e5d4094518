/*
 * Internal, disposable form contract that TpsForm implements: a dialog result, a Load event, a
 * cancelable Closing event and a Closed event, plus ShowMe and CloseMe.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DRAVEVIO.Robotics.Tps.Resources;


namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
	/// <summary>
  /// Where Windows.Forms.Container = Form.
  /// </summary>
  internal interface ITpsForm : IDisposable
  {
    DialogResult DialogResult
    {
      get;
			set;
    }

    event CancelEventHandler Closing;

    event EventHandler Closed;

		event EventHandler Load;

		void ShowMe(Control newParent);
    
    /// <summary>
    /// In TpsForm, CloseMe raises Closing first, and it detaches the form and raises Closed only if
    /// no handler cancels.
    /// </summary>
    void CloseMe();
  }
}
