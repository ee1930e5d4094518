using System;
using RalleRo.Config;

namespace RalleRo
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public static partial class GlobalVars
    {
        /// <summary>
        /// 程序数据文件夹名（配置、模板、注册文件都在其下）；静态初始化时读取，须先设置
        /// </summary>
        public static string AppFolder = "RalleRo";

        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static RalleRo.Core.SysUserInfo sysUserInfo;

        /// <summary>
        /// 是否数字
        /// </summary>
        public static bool IsNumber(string str)
        {
            decimal d;
            return decimal.TryParse(str, out d);
        }

        /// <summary>
        /// 计米器读数是否有效
        /// </summary>
        public static bool isExists(string str)
        {
            return !string.IsNullOrEmpty(str) && IsNumber(str);
        }

        /// <summary>
        /// 长度单位名称：M-米 Y-码
        /// </summary>
        public static string GetUnit(string unit)
        {
            switch ((unit ?? string.Empty).Trim().ToUpper())
            {
                case "M": return "米";
                case "Y": return "码";
                default: return unit ?? string.Empty;
            }
        }

        /// <summary>
        /// 门幅单位名称：CM-厘米 IN-英寸
        /// </summary>
        public static string GetWidthUnit(string unit)
        {
            switch ((unit ?? string.Empty).Trim().ToUpper())
            {
                case "CM": return "厘米";
                case "IN": return "英寸";
                default: return unit ?? string.Empty;
            }
        }

        /// <summary>
        /// 按数据取米数格式(FormatEnum)取值：3-舍小数取整 1-四舍五入取整 2-x保留x位小数 4-x保留x位小数且以0或5结尾
        /// </summary>
        public static double TranDouble(double value)
        {
            string[] format = CommonConfig.FormatEnum.Split('-');
            int digits = 0;
            if (format.Length > 1) int.TryParse(format[1], out digits);
            switch (format[0])
            {
                case "1": return Math.Round(value, 0, MidpointRounding.AwayFromZero);
                case "2": return Math.Round(value, digits, MidpointRounding.AwayFromZero);
                case "4":
                    double step = Math.Pow(10, digits) * 2 / 10;
                    return Math.Floor(value * step + 1e-9) / step;
                default: return Math.Truncate(value);
            }
        }
    }
}
