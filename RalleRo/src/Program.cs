using System;
using System.IO;
using System.Windows.Forms;
using log4net.Config;
using RalleRo.Config;
using RalleRo.Core;
using RalleRo.Core.Bussiness;

namespace RalleRo
{
    /// <summary>
    /// 程序入口：加载配置、日志、用户与瑕疵按键后打开检验界面
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Start();
            DefectEntryForm form = OpenScreen(null);
            if (form == null)
                MessageBox.Show("没有待检验的订单产品");
            while (form != null)
            {
                form.ShowDialog();
                form = OpenScreen(form);
            }
        }

        /// <summary>
        /// 配置、日志、数据库（缺少时按结构文件新建）、用户、瑕疵按键
        /// </summary>
        public static void Start()
        {
            CommonConfig.Load();
            XmlCounterConfig.LoadXmlConfig();
            XmlInitConfig.Load();
            XmlConfigurator.Configure(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config")));
            GlobalVars.sysUserInfo = new SysUser().GetSysUser(CommonConfig.DefaultUser);
            GlobalVars.LoadDefect();
        }

        /// <summary>
        /// 首次：最新的订单产品；界面在连续生产中关闭后：它留下的 OrderProductId；否则 null（程序结束，完成订单时先记为已完成）
        /// </summary>
        public static DefectEntryForm OpenScreen(DefectEntryForm closed)
        {
            OrderProductsInfo orderProduct;
            OrderStatus status;
            if (closed == null)
            {
                orderProduct = new OrderProducts().GetLatestPendingOrderProducts();
                status = OrderStatus.OrderProduct;
            }
            else if (closed.CurrentStatus == OrderStatus.Continuous && !closed.IsCancelled)
            {
                orderProduct = new OrderProducts().GetOrderProducts(closed.OrderProductId);
                status = OrderStatus.Continuous;
            }
            else
            {
                // 完成订单：订单产品记为 1204 已完成
                if (closed.CurrentStatus == OrderStatus.Completed)
                    new OrderProducts().UpdateOrderProductsStatus(closed.orderProduct.OrderProductID, 1204);
                return null;
            }
            if (orderProduct == null)
                return null;
            // 连续生产：关闭时输入的缸号（ExitReason）用于下一次
            if (closed != null && closed.ExitReason != string.Empty)
                orderProduct.BatchNo = closed.ExitReason;
            // orderProduct2：连续生产时下一次的订单产品（同一订单产品）
            return new DefectEntryForm { orderProduct = orderProduct, CurrentStatus = status, orderProduct2 = new OrderProductRollingInfo { OrderProductID = orderProduct.OrderProductID } };
        }
    }
}
