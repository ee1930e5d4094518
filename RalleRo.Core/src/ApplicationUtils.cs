namespace RalleRo.Core
{
    /// <summary>
    /// 程序默认设置（CommonConfig 中缺少的项以此为默认值）
    /// </summary>
    public static class ApplicationUtils
    {
        /// <summary>
        /// 数据取米数格式 3-舍小数取整
        /// </summary>
        public static string FormatEnum { get; set; } = "3";

        /// <summary>
        /// 标签二维码大小
        /// </summary>
        public static string QRCodeSize { get; set; } = "896000,896000";

        /// <summary>
        /// 标签条码大小
        /// </summary>
        public static string BarCodeSize { get; set; } = "135,80";

        /// <summary>
        /// 条码文字大小
        /// </summary>
        public static string BarCodeWordSize { get; set; } = "1302000,506000";

        /// <summary>
        /// Logo文字大小
        /// </summary>
        public static string LogoWordSize { get; set; } = "3500000,563258";

        /// <summary>
        /// 是否舜华系客户 0不是 1是
        /// </summary>
        public static string IsSh { get; set; } = "0";

        /// <summary>
        /// 标签是否打印瑕疵
        /// </summary>
        public static bool IsPrintDefect { get; set; } = true;

        /// <summary>
        /// 标签产品名称是否截取前7个字
        /// </summary>
        public static bool IsCutProductName { get; set; }

        /// <summary>
        /// 割距是否弹出经手人输入框
        /// </summary>
        public static bool IsPopupDefect { get; set; }

        /// <summary>
        /// 卷号规则：o订单号 p订单产品 b批次号/机台号 m产品名称 n产品编号 c颜色
        /// </summary>
        public static string RollNoRule { get; set; } = "pb";
    }
}
