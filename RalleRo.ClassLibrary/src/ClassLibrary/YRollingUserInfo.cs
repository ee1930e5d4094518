/*
 * Holds one operator account record. Each of its eight properties, PASSWORD included, carries a
 * Sundear.Base.ColumnAttribute naming its column in upper-case snake case; for example, UserNo is
 * named USER_NO.
 */
using System;
using Sundear.Base;

namespace RalleRo.ClassLibrary
{
    /// <summary>
    /// RollingUserID and AccountID are plain ints, so an unset object reports 0 for both rather
    /// than null.
    /// </summary>
    public class YRollingUserInfo
    {
        /// <summary>
        /// The constructor sets nothing: strings stay null, and InsertTime and LastChanged stay
        /// DateTime.MinValue until a caller or mapper fills them.
        /// </summary>
        public YRollingUserInfo()
        { }
        #region ==========Model========="YRollingUserInfo"
        /// <summary>
        /// 操作员账号
        /// </summary>
        [Sundear.Base.ColumnAttribute(ColumnName=("ROLLING_USER_ID"))]
		public int RollingUserID { get; set; }
        

        /// <summary>
        /// 操作员编码
        /// </summary>
        [Sundear.Base.ColumnAttribute(ColumnName=("USER_NO"))]
		public string UserNo { get; set; }

        /// <summary>
        /// 操作员名称
        /// </summary>
        [Sundear.Base.ColumnAttribute(ColumnName=("USER_NAME"))]
        public string UserName { get; set; }
        /// <summary>
        /// 操作员登录密码
        /// </summary>
        [Sundear.Base.ColumnAttribute(ColumnName = ("PASSWORD"))]
        public string Password { get; set; }

        /// <summary>
        /// 账户编号
        /// </summary>
        [Sundear.Base.ColumnAttribute(ColumnName=("ACCOUNT_ID"))]
		public int AccountID { get; set; }
        

        /// <summary>
        /// 状态（A正常、S丢失、D删除，默认为A）
        /// </summary>
        [Sundear.Base.ColumnAttribute(ColumnName=("STATUS"))]
		public StatusEnum Status { get; set; }
        
        /// <summary>
        /// 创建时间
        /// </summary>
        [Sundear.Base.ColumnAttribute(ColumnName=("INSERT_TIME"))]
		public DateTime InsertTime { get; set; }
        
        /// <summary>
        /// 最后修改时间
        /// </summary>
        [Sundear.Base.ColumnAttribute(ColumnName=("LAST_CHANGED"))]
		public DateTime LastChanged { get; set; }
        

        #endregion Model
    }
}
