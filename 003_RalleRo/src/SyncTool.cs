using System;

namespace RalleRo.ClassLibrary
{
    /// <summary>
    /// 与服务器、U盘交换卷与订单数据
    /// </summary>
    public static class SyncTool
    {
        public static int TryCount;

        public static void UploadCurlyInfoNew(string mode)
        {
            throw new NotImplementedException();
        }

        public static string GetInternalRollNo(int orderId, int orderProductId, string batchNo, int checkType)
        {
            throw new NotImplementedException();
        }

        public static void DnRollNo_StatusToEnabled()
        {
            throw new NotImplementedException();
        }

        public static bool ExportDefectRoll(string fileName, out string message)
        {
            throw new NotImplementedException();
        }

        public static bool ImportOrders(string filePath, out string message)
        {
            throw new NotImplementedException();
        }
    }
}
