using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using org.in2bits.MyXls;
using RalleRo.ClassLibrary.SyncUtils;
using RalleRo.ClassLibrary.SyncUtils.Models;
using RalleRo.Config;
using RalleRo.Core;
using RalleRo.Core.Bussiness;
using RalleRo.Core.Dao.Imp;
using RalleRo.Core.Search;

namespace RalleRo.ClassLibrary
{
    /// <summary>
    /// 与服务器、U盘交换卷与订单数据
    /// </summary>
    public static class SyncTool
    {
        private static readonly ILog log = LogManager.GetLogger("ServiceLog");

        /// <summary>
        /// 本次上传失败的次数；满 MaxTryCount 次即停，未传的卷留待下次
        /// </summary>
        public static int TryCount;

        private const int MaxTryCount = 3;

        /// <summary>
        /// 上传未同步的卷（含删除的）及其瑕疵（resultRoll），每卷成功后标为已同步；没有令牌时不上传
        /// </summary>
        public static void UploadCurlyInfoNew(string mode)
        {
            if (string.IsNullOrEmpty(Authentication.GetToken()))
                return;
            OrderProductRollingDao rollingDao = new OrderProductRollingDao();
            foreach (OrderProductRollingInfo rolling in rollingDao.SearchOrderProductRolling(new SearchOrderProductRolling { Synced = 0 }))
            {
                resultRoll roll = new resultRoll
                {
                    rolllist = new List<OrderProductRollingInfo> { rolling },
                    rolldefectlist = new OrderProductRollingDefect().GetOrderProductRollingDefectByDefectNo(rolling.RollingDefectNO).ToList()
                };
                Dictionary<string, string> fields = new Dictionary<string, string> { { "Mode", mode }, { "Rolling", JsonConvert.SerializeObject(roll) } };
                while (Post("Rolling/Upload", fields) == null)
                {
                    if (++TryCount >= MaxTryCount)
                        return;
                }
                rollingDao.UpdateOrderProductRollingSync(rolling.RollingDefectNO);
            }
        }

        /// <summary>
        /// 服务器给的内部卷号；取不到时为空
        /// </summary>
        public static string GetInternalRollNo(int orderId, int orderProductId, string batchNo, int checkType)
        {
            if (string.IsNullOrEmpty(Authentication.GetToken()))
                return string.Empty;
            JObject reply = Post("Rolling/InternalRollNo", new Dictionary<string, string>
            {
                { "OrderId", orderId.ToString() },
                { "OrderProductId", orderProductId.ToString() },
                { "BatchNo", batchNo },
                { "CheckType", checkType.ToString() }
            });
            return reply == null ? string.Empty : (string)reply["RollNo"];
        }

        /// <summary>
        /// 使用内部卷号时，订单结束后释放服务器为本机保留的卷号
        /// </summary>
        public static void DnRollNo_StatusToEnabled()
        {
            if (CommonConfig.SwitchInternalRollNo && !string.IsNullOrEmpty(Authentication.GetToken()))
                Post("Rolling/RollNoEnabled", new Dictionary<string, string> { { "WindNo", XmlInitConfig.WindingMachine_No } });
        }

        /// <summary>
        /// 卷（卷布参数，列名为其说明）与各卷瑕疵写入 Excel 文件的两个工作表
        /// </summary>
        public static bool ExportDefectRoll(string fileName, out string message)
        {
            message = string.Empty;
            try
            {
                XlsDocument xls = new XlsDocument { FileName = fileName };
                XF xf = ExcelSetUp.GetXf(xls.NewXF());
                xf.Format = ExcelSetUp.GetStandardFormats(typeof(string));
                PropertyInfo[] columns = typeof(RollArgumentInfo).GetProperties();
                Cells rollCells = ExcelSetUp.GetCell(xls, "卷");
                Cells defectCells = ExcelSetUp.GetCell(xls, "瑕疵");
                Func<string, string> title = name => typeof(RollArgumentInfo).GetProperty(name).GetCustomAttribute<DescriptionAttribute>().Description;
                AddRow(rollCells, 1, xf, columns.Select(c => title(c.Name)).ToArray());
                AddRow(defectCells, 1, xf, title("OrderNumber"), title("BatchNo_RollNo"), "序号", "瑕疵", "位置", "扣分", "长度");
                int rollRow = 1, defectRow = 1;
                foreach (OrderProductRollingInfo rolling in new OrderProductRollingDao().SearchOrderProductRolling(new SearchOrderProductRolling()).Where(r => r.Status == 1))
                {
                    RollArgumentInfo argument = new RollArgumentInfo
                    {
                        OrderNumber = rolling.OrderNumber, ProductName = rolling.ProductName, ExactLength = rolling.ExactLength, MachineNo = rolling.MachineNo,
                        BatchNo_RollNo = rolling.BatchNo + "-" + rolling.RollNo, Color = rolling.Color, Width = rolling.Width, OriginalLength = rolling.OriginalLength,
                        Roll_weight = rolling.Roll_weight.ToString(), NetWeight = rolling.NetWeight, GrossWeight = rolling.GrossWeight, Touch = rolling.Touch, Batch_Diff = rolling.Batch_Diff
                    };
                    AddRow(rollCells, ++rollRow, xf, columns.Select(c => (string)c.GetValue(argument)).ToArray());
                    foreach (OrderProductRollingDefectInfo defect in new OrderProductRollingDefect().GetOrderProductRollingDefectByDefectNo(rolling.RollingDefectNO))
                        AddRow(defectCells, ++defectRow, xf, argument.OrderNumber, argument.BatchNo_RollNo, defect.ID.ToString(), defect.Defects, defect.Position, defect.Points, defect.DefectLength);
                }
                xls.Save();
                return true;
            }
            catch (Exception ex)
            {
                log.Info("导出卷数据：" + ex.Message, ex);
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 用文件中的订单与订单产品替换本机的（JSON 的 result：{"orderInfoList":[OrdersInfo…],"orderProductsInfoList":[OrderProductsInfo…]}）
        /// </summary>
        public static bool ImportOrders(string filePath, out string message)
        {
            message = string.Empty;
            try
            {
                result file = JsonConvert.DeserializeObject<result>(File.ReadAllText(filePath));
                List<OrdersInfo> orders = file.orderInfoList ?? new List<OrdersInfo>();
                List<OrderProductsInfo> orderProducts = file.orderProductsInfoList ?? new List<OrderProductsInfo>();
                if (orders.Count == 0)
                {
                    message = "文件中没有订单";
                    return false;
                }
                Orders ordersService = new Orders();
                ordersService.ClearOrder();
                orders.ForEach(o => ordersService.CreateOrders(o));
                orderProducts.ForEach(p => new OrderProducts().CreateOrderProducts(p));
                return true;
            }
            catch (Exception ex)
            {
                log.Info("导入订单：" + ex.Message, ex);
                message = ex.Message;
                return false;
            }
        }

        private static void AddRow(Cells cells, int row, XF xf, params string[] values)
        {
            for (int column = 0; column < values.Length; column++)
                cells.Add(row, column + 1, values[column] ?? string.Empty, xf);
        }

        /// <summary>
        /// 带令牌向服务器 http://Server/AlbeTro/Api/ 提交表单；Code 为 0 时返回应答，否则（含连不上）为 null
        /// </summary>
        private static JObject Post(string action, Dictionary<string, string> fields)
        {
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Add("Authorization", Authentication.Token);
                    // FormUrlEncodedContent refuses a value past 65519 characters (a roll with many defects)
                    string form = string.Join("&", fields.Select(f => f.Key + "=" + WebUtility.UrlEncode(f.Value)));
                    HttpResponseMessage response = httpClient.PostAsync(string.Format("http://{0}/AlbeTro/Api/{1}", XmlInitConfig.Server, action), new StringContent(form, Encoding.UTF8, "application/x-www-form-urlencoded")).Result;
                    response.EnsureSuccessStatusCode();
                    JObject reply = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                    if ((int)reply["Code"] == 0)
                        return reply;
                    log.Info(action + "：" + reply["Msg"]);
                }
            }
            catch (Exception ex)
            {
                log.Info(action + "：" + ex.Message, ex);
            }
            return null;
        }
    }
}
