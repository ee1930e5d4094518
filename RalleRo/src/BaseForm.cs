using System.Windows.Forms;
using log4net;

namespace RalleRo
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class BaseForm : Form
    {
        protected readonly ILog log;

        public BaseForm()
        {
            log = LogManager.GetLogger(GetType());
        }
    }
}
