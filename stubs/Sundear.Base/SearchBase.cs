// Stand-in for the private library Sundear.Base: the members that RalleRo.ClassLibrary uses.
using System;

namespace Sundear.Base
{
    /// <summary>分页查询基类</summary>
    public class SearchBase
    {
        public int PageSize { get; set; }
        public int RecordCount { get; set; }
    }

    /// <summary>数据列名</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        public string ColumnName { get; set; }
    }

    /// <summary>状态：A 正常，S 丢失，D 删除</summary>
    public enum StatusEnum
    {
        A,
        S,
        D
    }
}

namespace Sundear.Base.Utils
{
}
