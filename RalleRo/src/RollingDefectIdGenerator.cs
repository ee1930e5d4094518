using System;
using RalleRo.Core.Dao.Imp;

namespace RalleRo
{
    /// <summary>
    /// 卷号（ROLLING_DEFECT_NO）：日期 yyyyMMdd 加当天最大卷记录号之后的序号
    /// </summary>
    internal sealed class RollingDefectIdGenerator
    {
        private readonly OrderProductRollingDao rollingDao = new OrderProductRollingDao();

        public string GetNewRollingDeFectID()
        {
            DateTime today = DateTime.Today;
            string maxId = rollingDao.GetOrderProductRollingID(today, today.AddDays(1));
            int next = string.IsNullOrEmpty(maxId) ? 1 : Convert.ToInt32(maxId) + 1;
            return today.ToString("yyyyMMdd") + next.ToString().PadLeft(4, '0');
        }
    }
}
