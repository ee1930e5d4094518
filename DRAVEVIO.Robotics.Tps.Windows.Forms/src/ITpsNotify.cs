using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
  /// <summary>
  /// Summary description for TpsNotify.
  /// </summary>
  internal interface ITpsNotify
  {
    /// <summary>
    /// Passes a single flag to the control.
    /// </summary>
    void Notify( bool value );
  }
}
