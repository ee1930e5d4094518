using System;

namespace RalleRo.Config
{
    /// <summary>
    /// 配置项说明：键名、默认值、操作说明、备注
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ConfigAttribute : Attribute
    {
        public string varName { get; set; }
        public string varValue { get; set; }
        public string OperationDesc { get; set; }
        public string Remark { get; set; }
    }
}
