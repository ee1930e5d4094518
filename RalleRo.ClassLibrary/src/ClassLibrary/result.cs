/*
 * Carries one query's order results: a record count beside the order and order-product lists.
 */
using System.Collections.Generic;
using RalleRo.Core;

namespace RalleRo.ClassLibrary
{
    public class result
    {
        public result() {
        }

        public int RecordCount { get; set; }
        public List<OrdersInfo> orderInfoList { get; set; }
        public List<OrderProductsInfo> orderProductsInfoList { get; set; }
    }
}
