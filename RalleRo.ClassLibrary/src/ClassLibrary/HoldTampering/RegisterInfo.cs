namespace RalleRo.ClassLibrary.HoldTampering
{
    /// <summary>
    /// 注册信息：注册码|操作日期|操作密钥
    /// </summary>
    public class RegisterInfo
    {
        public string RegistCode { get; set; }
        public string OperatDate { get; set; }
        public string OperatKey { get; set; }
    }
}
