using System;

namespace RalleRo.Core
{
    /// <summary>
    /// 系统用户
    /// </summary>
    public class SysUserInfo
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 登录名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Userpwd { get; set; }

        /// <summary>
        /// 密码盐
        /// </summary>
        public string Userpwdsalt { get; set; }

        /// <summary>
        /// 中文名
        /// </summary>
        public string UserCnName { get; set; }

        /// <summary>
        /// 状态 1有效 -1删除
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
    }
}
