namespace RalleRo.Core
{
    /// <summary>
    /// 常量
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// 注册码（不随程序提供，故 CommonConfig.Register 为 false）
        /// </summary>
        public const string REGISRER = null;
    }
}
