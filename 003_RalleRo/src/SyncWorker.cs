using System;

namespace RalleRo
{
    /// <summary>
    /// 结束、暂停或连续生产订单时导出卷数据
    /// </summary>
    internal sealed class SyncWorker
    {
        public void ExportRollData()
        {
            throw new NotImplementedException();
        }
    }
}
