using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RalleRo.Core;
using RalleRo.Core.Bussiness;

using Xunit;

namespace RalleRo.Tests.DefectEntry
{
    public class StartTests
    {
        private static string Text(DefectEntryForm form, string control)
        {
            return ((Control)typeof(DefectEntryForm).GetField(control, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text;
        }

        [Fact]
        public void Start_OpensTheScreenForTheStoredOrder()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalleRo.mdb"));
            new Orders().CreateOrders(new OrdersInfo { OrderID = 11, OrderNumber = "SO-11", OrderDate = DateTime.Today, Status = 1, OrderStatus = 1, PrintTemplate = "" });
            new OrderProducts().CreateOrderProducts(new OrderProductsInfo { OrderProductID = 7, OrderID = 11, OrderNum = "SO-11", ProductNumber = "P-7", ProductName = "全棉府绸", Color = "藏青", BatchNo = "B2405", Unit = "米", Width = 150, WidthUnit = "厘米", Status = 1202, OrderDate = DateTime.Today });

            Program.Start();
            using (DefectEntryForm form = Program.OpenScreen(null))
            {
                form.Show();
                Assert.Equal("SO-11", Text(form, "orderNumBox"));
                Assert.Equal("全棉府绸", Text(form, "productNameBox"));
                Assert.Equal("P-7", Text(form, "productNumberBox"));
                Assert.Equal("B2405", Text(form, "batchTextBox"));
                Assert.Equal("150", Text(form, "widthBox"));
                Assert.StartsWith(DateTime.Today.ToString("yyyyMMdd"), Text(form, "rollingDefectNoBox"));
                Assert.Equal("001", GlobalVars.sysUserInfo.Username);
                Assert.NotEmpty(GlobalVars.orderDefectList);
                form.Close();
            }
        }
    }
}
