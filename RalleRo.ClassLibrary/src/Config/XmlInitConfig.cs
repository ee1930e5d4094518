using System;

namespace RalleRo.Config
{
    /// <summary>
    /// 初始化配置：账套、服务器、设备信息（config\AppFolder\InitConfig.config）
    /// </summary>
    public static class XmlInitConfig
    {
        static XmlHelper xmlHelper;

        /// <summary>
        /// 配置文件加载
        /// </summary>
        public static void Load()
        {
            xmlHelper = new XmlHelper(System.Windows.Forms.Application.StartupPath + "\\config\\" + GlobalVars.AppFolder + "\\InitConfig.config");
        }

        /// <summary>
        /// 读取配置，缺少时写入默认值
        /// </summary>
        private static string GetInstance(string key, string defaultvalue, string remark)
        {
            string str = xmlHelper.ReadNode(key, string.Empty);
            if (string.IsNullOrEmpty(str))
            {
                str = defaultvalue;
                xmlHelper.WriteNode(key, defaultvalue, remark);
            }
            return str;
        }

        [ConfigAttribute(varValue = "127.0.0.1:8090", varName = "Server", OperationDesc = "接口地址为 http://Server/AlbeTro/Api/", Remark = "服务器地址（主机:端口）")]
        public static string Server { get { return GetInstance("Server", "127.0.0.1:8090", "服务器地址（主机:端口）"); } }

        [ConfigAttribute(varValue = "1", varName = "CompanyNameID", OperationDesc = "无", Remark = "账套ID")]
        public static int CompanyNameID { get { return Convert.ToInt32(GetInstance("CompanyNameID", "1", "账套ID")); } }

        [ConfigAttribute(varValue = "001", varName = "SysUser", OperationDesc = "无", Remark = "系统用户")]
        public static string SysUser { get { return GetInstance("SysUser", "001", "系统用户"); } }

        [ConfigAttribute(varValue = "RalleRo", varName = "CompanyName_CN", OperationDesc = "无", Remark = "公司中文名称")]
        public static string CompanyName_CN { get { return GetInstance("CompanyName_CN", "RalleRo", "公司中文名称"); } }

        [ConfigAttribute(varValue = "RalleRo", varName = "CompanyName_EN", OperationDesc = "无", Remark = "公司英文名称")]
        public static string CompanyName_EN { get { return GetInstance("CompanyName_EN", "RalleRo", "公司英文名称"); } }

        [ConfigAttribute(varValue = "01", varName = "WindingMachine_No", OperationDesc = "无", Remark = "验布机编号")]
        public static string WindingMachine_No { get { return GetInstance("WindingMachine_No", "01", "验布机编号"); } }

        [ConfigAttribute(varValue = "-", varName = "WindingMachine_Model", OperationDesc = "无", Remark = "验布机型号")]
        public static string WindingMachine_Model { get { return GetInstance("WindingMachine_Model", "-", "验布机型号"); } }

        [ConfigAttribute(varValue = "-", varName = "WindingMachine_Vendor", OperationDesc = "无", Remark = "验布机厂家")]
        public static string WindingMachine_Vendor { get { return GetInstance("WindingMachine_Vendor", "-", "验布机厂家"); } }

        [ConfigAttribute(varValue = "-", varName = "LengthMeasurer_Model", OperationDesc = "无", Remark = "计米器型号")]
        public static string LengthMeasurer_Model { get { return GetInstance("LengthMeasurer_Model", "-", "计米器型号"); } }

        [ConfigAttribute(varValue = "-", varName = "LengthMeasurer_Vendor", OperationDesc = "无", Remark = "计米器厂家")]
        public static string LengthMeasurer_Vendor { get { return GetInstance("LengthMeasurer_Vendor", "-", "计米器厂家"); } }

        [ConfigAttribute(varValue = "0", varName = "CalculateWeight", OperationDesc = "无", Remark = "是否称重计算重量")]
        public static string CalculateWeight { get { return GetInstance("CalculateWeight", "0", "是否称重计算重量"); } }

        [ConfigAttribute(varValue = "http://127.0.0.1:8090", varName = "QRCodeServer", OperationDesc = "标签二维码指向 QRCodeServer/webprint/printsample.html", Remark = "二维码服务器地址")]
        public static string QRCodeServer { get { return GetInstance("QRCodeServer", "http://127.0.0.1:8090", "二维码服务器地址"); } }

        [ConfigAttribute(varValue = "114.114.114.114;223.5.5.5", varName = "NetworkAddress", OperationDesc = "全部可达时日志上传服务器，否则写本地日志", Remark = "网络检测地址（;分隔）")]
        public static string NetworkAddress { get { return GetInstance("NetworkAddress", "114.114.114.114;223.5.5.5", "网络检测地址（;分隔）"); } }
    }
}
