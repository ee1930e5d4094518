using RalleRo.ClassLibrary;

namespace RalleRo
{
    /// <summary>
    /// 结束、暂停或连续生产订单时导出卷数据：延时上传（IsDelayUpload 非 0）时，离开检验界面即上传未同步的卷
    /// </summary>
    internal sealed class SyncWorker
    {
        public void ExportRollData()
        {
            SyncTool.TryCount = 0;
            SyncTool.UploadCurlyInfoNew("unload");
        }
    }
}
