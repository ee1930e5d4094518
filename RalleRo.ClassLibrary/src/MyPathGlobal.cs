namespace RalleRo
{
    /// <summary>
    /// 程序文件路径
    /// </summary>
    public static class MyPathGlobal
    {
        /// <summary>
        /// 网络配置文件名（在 AppFolder 下）
        /// </summary>
        public static string FolderInternet = "InternetConfig.xml";
    }
}
