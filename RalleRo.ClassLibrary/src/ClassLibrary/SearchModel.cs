/*
 * Adds a derived page count to the shared search and paging model, computed from its RecordCount
 * and PageSize.
 */
using Sundear.Base;

namespace RalleRo.ClassLibrary
{
    /// <summary>
    /// 查询分页模型
    /// </summary>
    public class SearchModel : SearchBase
    {
        /// <summary>
        /// 查询分页模型
        /// </summary>
        public SearchModel()
		{
		}

        /// <summary>
        /// 计算总页数
        /// </summary>
        public int PageCount
        {
            get
            {
                // Rounds up: 45 records at 10 per page give 5 pages. The result is 1 when PageSize
                // is 0 or negative, and 0 when there are no records and PageSize is positive.
                int result = 1;
                if (this.PageSize > 0)
                {
                    if (this.RecordCount % this.PageSize == 0)
                    {
                        result = this.RecordCount / this.PageSize;
                    }
                    else
                    {
                        result = RecordCount / this.PageSize + 1;
                    }
                }
                return result;
            }
        }
    }
}
