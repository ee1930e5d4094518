using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// Base of the TPS controls; forms and panels are drawn as child controls of their parent.
    /// </summary>
    public class TpsControl : Control
    {
    }
}
