namespace ConfigControl
{
    /// <summary>
    /// 配置文件类型：由 ConfigToolControl.FileName 得出
    /// </summary>
    public enum FileType
    {
        XML,
        TXT,
        None
    }
}
