using System;
using System.Collections.Generic;
using System.Linq;
using RalleRo.Core;
using RalleRo.Core.Bussiness;
using RalleRo.Core.Search;

namespace RalleRo
{
    /// <summary>
    /// 检验界面用的全局变量
    /// </summary>
    public static partial class GlobalVars
    {
        /// <summary>
        /// 瑕疵按键表（order_defect_orders），由 LoadDefect 读入
        /// </summary>
        public static List<OrderDefectOrdersInfo> orderDefectList = new List<OrderDefectOrdersInfo>();

        /// <summary>
        /// 导出目录（U盘根目录），由 SyncPath 设置
        /// </summary>
        public static string ExportFolder = string.Empty;

        /// <summary>
        /// 从数据库读入瑕疵按键表，返回各行的瑕疵代码
        /// </summary>
        public static IEnumerable<string> LoadDefect()
        {
            orderDefectList = new OrderDefectOrders().SearchOrderDefectOrders(new SearchOrderDefectOrders()).ToList();
            return orderDefectList.Select(o => o.DefectCode).ToList();
        }

        /// <summary>
        /// 保留一位小数，如 "2" 得 "2.0"，"1.25" 得 "1.3"
        /// </summary>
        public static string GetOneDecimal(string value)
        {
            return Math.Round(Convert.ToDecimal(value), 1, MidpointRounding.AwayFromZero).ToString("0.0");
        }

        public static void SyncPath(string path)
        {
            ExportFolder = path;
        }
    }
}
