using System;

namespace RalleRo.Core
{
    /// <summary>
    /// 账套信息
    /// </summary>
    public class SysAccountInfo
    {
        /// <summary>
        /// 账套ID
        /// </summary>
        public int AccountID { get; set; }

        /// <summary>
        /// 账套名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string EquipmentNo { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 插入时间
        /// </summary>
        public DateTime InsertTime { get; set; }

        /// <summary>
        /// 如果值发生改变 则自动会修改此字段
        /// </summary>
        public DateTime LastChanged { get; set; }

        /// <summary>
        /// 服务器
        /// </summary>
        public string Server { get; set; }

        /// <summary>
        /// 系统用户
        /// </summary>
        public string SysUser { get; set; }
    }
}
