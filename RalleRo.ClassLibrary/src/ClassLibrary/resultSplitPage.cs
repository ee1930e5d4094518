/*
 * Carries one page of order results: a SearchModel plus the order and order-product lists.
 */
using System.Collections.Generic;
using RalleRo.Core;

namespace RalleRo.ClassLibrary
{
    public class resultSplitPage
    {
        /// <summary>
        /// Both lists start null.
        /// </summary>
        public resultSplitPage() {
        }

        /// <summary>
        /// 结果信息
        /// </summary>
        public SearchModel Search { get; set; }
        public List<OrdersInfo> orderInfoList { get; set; }
        public List<OrderProductsInfo> orderProductsInfoList { get; set; }
    }
}
