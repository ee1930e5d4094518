/*
 * Holds one rolling template record. Its attributed properties use Sundear.Base.ColumnAttribute to
 * name a database column for each value.
 */
using System;
using Sundear.Base;


namespace RalleRo.ClassLibrary
{
    /// <summary>
    /// InsertTime, LastChanged and TemplateKey carry no ColumnAttribute, unlike TemplateID,
    /// TemplateTitle, Url, AccountID and Status, so any ColumnName-based mapping gets no column
    /// name for them.
    /// </summary>
    public class YRollingTemplateInfo
    {
        /// <summary>
        /// The parameterless constructor leaves the ints at 0, the strings null and the dates at
        /// DateTime.MinValue until they are set.
        /// </summary>
        public YRollingTemplateInfo() { }

        /// <summary>
        /// 模板账号
        /// </summary>
        [Sundear.Base.ColumnAttribute(ColumnName = ("TEMPLATE_ID"))]
		public int TemplateID { get; set; }

         /// <summary>
        /// 模板URL标题
        /// </summary>
        [Sundear.Base.ColumnAttribute(ColumnName = ("TEMPLATE_TITLE"))]
		public string TemplateTitle { get; set; }


        /// <summary>
        /// 相对路径
        /// </summary>
        [Sundear.Base.ColumnAttribute(ColumnName = ("URL"))]
		public string Url { get; set; }

       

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
        public DateTime InsertTime { get; set; }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime LastChanged { get; set; }
        /// <summary>
        ///  模板头
        /// </summary>
        public string TemplateKey { get; set; }

    }
}
