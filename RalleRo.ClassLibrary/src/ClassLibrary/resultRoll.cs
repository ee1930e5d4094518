/*
 * Carries a roll query result: the SearchModel describing the search, the rolls found, and their
 * defect details as a separate list.
 */
using System.Collections.Generic;
using RalleRo.Core;

namespace RalleRo.ClassLibrary
{
    public class resultRoll
    {
        /// <summary>
        /// Both lists start null.
        /// </summary>
        public resultRoll() {
        }

        /// <summary>
        /// 结果信息
        /// </summary>
        public SearchModel Search { get; set; }

        /// <summary>
        /// 卷布列表
        /// </summary>
        public List<OrderProductRollingInfo> rolllist { get; set; }
        /// <summary>
        /// 瑕疵详情
        /// </summary>
        public List<OrderProductRollingDefectInfo> rolldefectlist { get; set; }
    }
}
