using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XWPF.UserModel;
using RalleRo.ClassLibrary;
using RalleRo.Config;
using RalleRo.Core;
using RalleRo.Core.Bussiness;
using RalleRo.Core.Dao.Imp;
using RalleRo.Core.Search;
using RalleRo.WebServer;
using Xunit;

namespace RalleRo.Tests.DefectEntry
{
    /// <summary>
    /// Orders, server sync, USB export and import, labels and camera, with the keys of a new database (D0 end
    /// and upload, D5 label, D7 finish, D9 continuous production, Escape exit, Insert export, Home import, NumPad7-9
    /// camera stop, start and capture) and the server stand-in on the port of InitConfig's Server.
    /// </summary>
    public class OrderSyncTests : IDisposable
    {
        private static readonly string ExportFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usb");
        private readonly StandInServer server;

        public OrderSyncTests()
        {
            XmlInitConfig.Load();
            server = new StandInServer(int.Parse(XmlInitConfig.Server.Split(':')[1]));
            Authentication.Token = null;
            if (Directory.Exists(ExportFolder))
                Directory.Delete(ExportFolder, true);
            Directory.CreateDirectory(ExportFolder);
        }

        public void Dispose()
        {
            server.Stop();
            Cache.Remove("ExportFolder");
            Screen.Unanswered.Clear();
        }

        private static Dictionary<string, string> Cache
        {
            get { return (Dictionary<string, string>)typeof(CommonConfig).GetField("CacheDictionary", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        private static void Ok(Form dialog)
        {
            dialog.DialogResult = DialogResult.OK;
        }

        /// <summary>Types into the dialog's (first) text box and presses its accept button, as the operator does.</summary>
        private static Action<Form> Type(string text)
        {
            return dialog =>
            {
                Control box = Controls(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown) ?? (Control)Controls(dialog).OfType<TextBox>().First();
                box.Text = text;
                ((Button)dialog.AcceptButton).PerformClick();
            };
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        /// <summary>
        /// A roll of the screen's order product stored as the end of a roll stores it, with two defects: one scored, one an
        /// edge defect (边白 is kept as 边 with the points text 白距).
        /// </summary>
        private static OrderProductRollingInfo StoreRoll(string rollingDefectNo, string rollNo, int synced)
        {
            var dao = new OrderProductRollingDao();
            dao.CreateOrderProductRolling(new OrderProductRollingInfo
            {
                RollingDefectNo = rollingDefectNo, OrderProductID = 7, OrderNumber = "SO-11", ProductNumber = "P-7", ProductName = "全棉府绸",
                BatchNo = "B2405", RollNo = rollNo, Color = "藏青", ExactLength = "50.5", NetLength = "50", LengthUnit = "M", Width = "150",
                WidthUnit = "厘米", FinishProductsGrade = "A", Status = 1, UserName = "001", Synced = synced
            });
            var defects = new OrderProductRollingDefect();
            defects.CreateOrderProductRollingDefect(new OrderProductRollingDefectInfo { RollingDefectNO = rollingDefectNo, ID = 1, Defects = "纬破", Position = "12.5", Points = "3", DefectLength = "1", Status = 1 });
            defects.CreateOrderProductRollingDefect(new OrderProductRollingDefectInfo { RollingDefectNO = rollingDefectNo, ID = 2, Defects = "边", Position = "30", Points = "白距", DefectLength = "0", Status = 1 });
            return dao.GetOrderProductRolling(rollingDefectNo);
        }

        [Fact]
        public void EndAndUpload_SendsTheRollsNotYetSynced_AndMarksThemSynced()
        {
            DefectEntryForm form = Screen.Open();
            server.Start();
            StoreRoll("202405010001", "01", 0);
            StoreRoll("202405010002", "02", 1);

            Screen.Answer(dialog => dialog.DialogResult = DialogResult.Cancel);
            Screen.Press(form, Keys.D0);

            Assert.Equal(new[] { "202405010001" }, server.Rollings.Keys);
            Assert.Equal(new[] { "纬破", "边" }, server.Rollings["202405010001"]["Defects"].Select(d => (string)d["Defects"]));
            Assert.Equal(1, new OrderProductRollingDao().GetOrderProductRolling("202405010001").Synced);
            form.Close();
        }

        [Fact]
        public void FinishOrder_CompletesAndClosesTheScreen_UploadingItsRolls_AndStoresTheOrderProductCompleted()
        {
            DefectEntryForm form = Screen.Open();
            server.Start();
            StoreRoll("202405010001", "01", 0);

            Screen.Answer(Ok);
            Screen.Press(form, Keys.D7);

            Assert.Equal(OrderStatus.Completed, form.CurrentStatus);
            Assert.False(form.Visible);
            Assert.True(server.Rollings.ContainsKey("202405010001"));
            Assert.Null(Program.OpenScreen(form));
            Assert.Equal(1204, new OrderProducts().GetOrderProducts(7).Status);
            Assert.Null(new OrderProducts().GetLatestPendingOrderProducts());
        }

        [Fact]
        public void ContinuousProduction_ReopensTheOrderProduct_WithTheBatchAsked()
        {
            DefectEntryForm form = Screen.Open();

            Screen.Answer(Ok, Type("B2406"));
            Screen.Press(form, Keys.D9);

            Assert.Equal(OrderStatus.Continuous, form.CurrentStatus);
            Assert.Equal("B2406", form.ExitReason);
            Assert.False(form.Visible);
            using (DefectEntryForm next = Program.OpenScreen(form))
            {
                next.Show();
                Assert.Equal(OrderStatus.Continuous, next.CurrentStatus);
                Assert.Equal(7, next.orderProduct.OrderProductID);
                Assert.Equal("B2406", Screen.Get<Control>(next, "batchTextBox").Text);
                next.Close();
            }
        }

        [Fact]
        public void Exit_CancelsTheScreen_AndTheStartOpensNoOther()
        {
            DefectEntryForm form = Screen.Open();

            Screen.Answer(Ok);
            Screen.Press(form, Keys.Escape);

            Assert.True(form.IsCancelled);
            Assert.False(form.Visible);
            Assert.Null(Program.OpenScreen(form));
        }

        [Fact]
        public void Export_WritesTheRollsAndTheirDefects_ToAnExcelFileInTheExportFolder()
        {
            DefectEntryForm form = Screen.Open();
            Cache["ExportFolder"] = ExportFolder;
            StoreRoll("202405010001", "01", 0);

            Screen.Answer(Ok);
            Screen.Press(form, Keys.Insert);

            string file = Directory.GetFiles(ExportFolder).Single();
            Assert.StartsWith(XmlInitConfig.CompanyName_CN + "-170714240", Path.GetFileName(file));
            using (var stream = File.OpenRead(file))
            {
                var book = new HSSFWorkbook(stream);
                IRow roll = book.GetSheet("卷").GetRow(1);
                Assert.Equal(new[] { "SO-11", "全棉府绸", "50.5" }, roll.Cells.Take(3).Select(c => c.StringCellValue));
                Assert.Equal("B2405-01", roll.GetCell(4).StringCellValue);
                ISheet defects = book.GetSheet("瑕疵");
                Assert.Equal(new[] { "SO-11", "B2405-01", "2", "边", "30", "白距", "0" }, defects.GetRow(2).Cells.Select(c => c.StringCellValue));
            }
            form.Close();
        }

        [Fact]
        public void Import_ReplacesTheOrders_WithThoseOfTheFileChosen()
        {
            DefectEntryForm form = Screen.Open();
            Cache["ExportFolder"] = ExportFolder;
            string file = Path.Combine(ExportFolder, "orders-170714332.json");
            File.WriteAllText(file, @"{ ""orderInfoList"": [ { ""OrderID"": 21, ""OrderNumber"": ""SO-21"", ""OrderDate"": ""2024-05-01"", ""CustomerNameNewStr"": ""ACME"", ""Status"": 1, ""PrintTemplate"": """" } ],
                ""orderProductsInfoList"": [ { ""OrderProductID"": 31, ""OrderID"": 21, ""OrderNum"": ""SO-21"", ""ProductNumber"": ""P-31"", ""ProductName"": ""斜纹"", ""BatchNo"": ""B1"", ""Unit"": ""米"", ""Width"": 148, ""Status"": 1202 } ] }");

            Screen.Answer(Type(file), Ok);
            Screen.Press(form, Keys.Home);

            Assert.Null(new Orders().GetOrders(11));
            Assert.Equal("ACME", new Orders().GetOrders(21).CustomerNameNewStr);
            using (DefectEntryForm next = Program.OpenScreen(null))
                Assert.Equal(new object[] { 31, 21L, "斜纹", 148.0 }, new object[] { next.orderProduct.OrderProductID, next.orderProduct.OrderID, next.orderProduct.ProductName, next.orderProduct.Width });
            form.Close();
        }

        [Fact]
        public void PrintLabel_FillsTheTemplateOfTheRollOnScreen_AndHandsItsImageToThePrinter()
        {
            DefectEntryForm form = Screen.Open();
            string rollingDefectNo = Screen.Get<Control>(form, "rollingDefectNoBox").Text;
            StoreRoll(rollingDefectNo, "01", 0);
            string printFailure = null;

            Screen.Answer(dialog => { printFailure = dialog.Text; dialog.Close(); });
            Screen.Press(form, Keys.D5);

            string template = Path.Combine(Application.StartupPath, GlobalVars.AppFolder, "WordTemplate", rollingDefectNo);
            XWPFDocument label;
            using (var stream = File.OpenRead(template + ".docx"))
                label = new XWPFDocument(stream);
            Assert.Contains("B2405", string.Join("\n", label.Paragraphs.Select(p => p.ParagraphText)));
            Assert.Equal(new[] { "2", "边", "30", "白距" }, label.Tables[0].Rows[2].GetTableCells().Take(4).Select(c => c.GetText()));
            Assert.True(File.Exists(template + ".png"));
            var printer = (PrintDocument)typeof(SampleToImage).GetField("pd", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Equal(CommonConfig.LabelPrinter, printer.PrinterSettings.PrinterName);
            Assert.Equal(CommonConfig.PrintCount, printer.PrinterSettings.Copies);
            Assert.Equal("无法执行打印任务", printFailure);
            Assert.Equal(rollingDefectNo, form.CurrentRolling.RollingDefectNO);
            form.Close();
        }

        [Fact]
        public void Camera_CapturesWhileStarted_IntoTheCaptureFolder()
        {
            DefectEntryForm form = Screen.Open();
            string folder = Path.Combine(Application.StartupPath, GlobalVars.AppFolder, "Capture");
            string rollingDefectNo = Screen.Get<Control>(form, "rollingDefectNoBox").Text;
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);

            Screen.Press(form, Keys.NumPad9);
            Screen.Press(form, Keys.NumPad8);
            Screen.Press(form, Keys.NumPad9);
            Screen.Press(form, Keys.NumPad7);
            Screen.Press(form, Keys.NumPad9);

            string picture = Directory.GetFiles(folder).Single();
            Assert.StartsWith(rollingDefectNo + "_", Path.GetFileName(picture));
            using (var image = System.Drawing.Image.FromFile(picture))
                Assert.Equal(640, image.Width);
            form.Close();
        }

        [Fact]
        public void Upload_WithoutAToken_SendsNothing_AndARefusedRollStaysPendingAfterThreeTries()
        {
            Screen.Open().Close();
            StoreRoll("202405010001", "01", 0);

            SyncTool.TryCount = 0;
            SyncTool.UploadCurlyInfoNew("unload");
            Assert.Equal(0, SyncTool.TryCount);

            server.Routes["/AlbeTro/Api/Rolling/Upload"] = (request, fields) => new { Code = 1, Msg = "refused" };
            server.Start();
            SyncTool.UploadCurlyInfoNew("unload");

            Assert.Equal(3, SyncTool.TryCount);
            Assert.Equal(3, server.Received.Count(r => r.Key == "/AlbeTro/Api/Rolling/Upload"));
            Assert.Equal(0, new OrderProductRollingDao().GetOrderProductRolling("202405010001").Synced);
        }

        [Fact]
        public void ExportAndImport_LeaveOutDeletedRolls_AndKeepTheOrdersWhenTheFileHoldsNone()
        {
            Screen.Open().Close();
            StoreRoll("202405010001", "01", 0);
            StoreRoll("202405010002", "02", 0);
            new OrderProductRollingDao().DeleteOrderProductRolling("202405010001");
            string file = Path.Combine(ExportFolder, "rolls.xls");
            string message;

            Assert.True(SyncTool.ExportDefectRoll(file, out message), message);
            using (var stream = File.OpenRead(file))
            {
                var book = new HSSFWorkbook(stream);
                Assert.Equal(1, book.GetSheet("卷").LastRowNum);
                Assert.Equal("B2405-02", book.GetSheet("卷").GetRow(1).GetCell(4).StringCellValue);
                Assert.Equal(2, book.GetSheet("瑕疵").LastRowNum);
            }

            File.WriteAllText(file, @"{ ""orderProductsInfoList"": [] }");
            Assert.False(SyncTool.ImportOrders(file, out message));
            Assert.NotNull(new Orders().GetOrders(11));
        }

        [Fact]
        public void PrintLabel_OfARollWhoseOrderIsGone_SaysSoAndPrintsNothing()
        {
            DefectEntryForm form = Screen.Open();
            string rollingDefectNo = Screen.Get<Control>(form, "rollingDefectNoBox").Text;
            StoreRoll(rollingDefectNo, "01", 0);
            new Orders().ClearOrder();
            string image = Path.Combine(Application.StartupPath, GlobalVars.AppFolder, "WordTemplate", rollingDefectNo + ".png");
            File.Delete(image);
            string shown = null;

            Screen.Answer(dialog => { shown = dialog.Text; dialog.Close(); });
            Screen.Press(form, Keys.D5);

            Assert.False(File.Exists(image));
            Assert.Equal("获取订单信息失败,兼容更旧版本无法获取!", shown);
            form.Close();
        }
    }
}
