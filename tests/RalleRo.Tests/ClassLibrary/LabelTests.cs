using System;
using System.Drawing;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XWPF.UserModel;
using org.in2bits.MyXls;
using RalleRo.ClassLibrary;
using RalleRo.ClassLibrary.PrintRoll;
using RalleRo.ClassLibrary.SyncUtils;
using RalleRo.Config;
using RalleRo.Core;
using RalleRo.Core.Bussiness;
using RalleRo.Core.Dao.Imp;
using Xunit;
using ZXing;

namespace RalleRo.Tests.ClassLibrary
{
    public class LabelTests
    {
        public LabelTests()
        {
            CommonConfig.Load();
            XmlInitConfig.Load();
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalleRo.mdb"));
        }

        private static OrderProductRollingInfo StoreRoll()
        {
            new SysUser().CreateSysUser(new SysUserInfo { ID = 904, Username = "T04", Userpwd = "pw", Userpwdsalt = "s", UserCnName = "张三" });
            new Orders().CreateOrders(new OrdersInfo { OrderID = 11, OrderNumber = "SO-11", OrderDate = new DateTime(2024, 3, 5), Status = 1, OrderStatus = 1, OrderType = 2, CustomerNameNewStr = "ACME" });
            new OrderProducts().CreateOrderProducts(new OrderProductsInfo { OrderProductID = 7, OrderID = 11, Count = 3, Price = 9.5M, LotNo = "L1", StyleNo = "S1" });
            new OrderProductRollingDao().CreateOrderProductRolling(new OrderProductRollingInfo
            {
                RollingDefectNo = "000100000042", OrderProductID = 7, OrderNumber = "SO-11", ProductNumber = "P-1", ProductName = "cloth",
                BatchNo = "B7", RollNo = "03", Color = "red", ExactLength = "50.7", NetLength = "50", LengthUnit = "M", Width = "57.6", WidthUnit = "in",
                FinishProductsGrade = "A", Status = 1, UserName = "T04", OriginalWeight = "?", ExactWeight = "12", WeightUnit = "kg"
            });
            var defects = new OrderProductRollingDefect();
            defects.CreateOrderProductRollingDefect(new OrderProductRollingDefectInfo { RollingDefectNO = "000100000042", ID = 1, Defects = "纬破", Position = "12.5", Points = "3", DefectLength = "1" });
            defects.CreateOrderProductRollingDefect(new OrderProductRollingDefectInfo { RollingDefectNO = "000100000042", ID = 2, Defects = "边白", Position = "30", Points = "1", DefectLength = "0" });
            return new OrderProductRollingDao().GetOrderProductRolling("000100000042");
        }

        [Fact]
        public void SampleToImage_FillsTheLabelOfAStoredRoll_AndItsImage()
        {
            OrderProductRollingInfo roll = StoreRoll();
            int code;
            string message;
            string docx = SampleToImage.GetImage(roll, out code, out message, "PrintLabel");
            Assert.Equal(0, code);
            Assert.True(File.Exists(docx), message);

            XWPFDocument label;
            using (var fs = File.OpenRead(docx))
                label = new XWPFDocument(fs);
            string text = string.Join("\n", label.Paragraphs.Select(p => p.ParagraphText));
            Assert.Contains("缸号：B7", text.Replace(" ", ""));
            Assert.Contains("ACME", text);
            Assert.Contains("张三", text);
            Assert.DoesNotContain("QRCODE", text);
            Assert.Equal(new[] { "1", "纬破", "12.5", "3" }, label.Tables[0].Rows[1].GetTableCells().Take(4).Select(c => c.GetText()));
            Assert.Equal(new[] { "2", "边白", "30", "1" }, label.Tables[0].Rows[2].GetTableCells().Take(4).Select(c => c.GetText()));

            var pictures = label.AllPictures.Select(p => new Bitmap(new MemoryStream(p.Data))).ToList();
            Assert.Equal(3, pictures.Count);
            var reader = new BarcodeReader();
            var found = pictures.Select(p => reader.Decode(p)).Where(r => r != null).ToList();
            Assert.Contains(found, r => r.BarcodeFormat == BarcodeFormat.QR_CODE && r.Text == XmlInitConfig.QRCodeServer + "/webprint/printsample.html?rollarg=0100000042");
            Assert.Contains(found, r => r.BarcodeFormat == BarcodeFormat.CODE_128 && r.Text == "0100000042");

            string png = new PrintDataToImage<SampleInfo, string[]> { RollingDefectNo = roll.RollingDefectNO }.WordToImage(docx);
            using (var image = Image.FromStream(File.OpenRead(png)))
                Assert.True(image.Height > 200);
        }

        [Fact]
        public void ExcelSetUp_WritesANamedSheetWithBorderedCells()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            var xls = new XlsDocument { FileName = file };
            Cells cells = ExcelSetUp.GetCell(xls, "Rolls");
            XF xf = ExcelSetUp.GetXf(xls.NewXF());
            xf.Format = ExcelSetUp.GetStandardFormats(typeof(DateTime));
            cells.Add(1, 1, "卷号", xf);
            cells.Add(2, 1, new DateTime(2024, 3, 5, 8, 30, 0), xf);
            xls.Save();
            try
            {
                using (var fs = File.OpenRead(file))
                {
                    ISheet sheet = new HSSFWorkbook(fs).GetSheet("Rolls");
                    Assert.Equal("卷号", sheet.GetRow(0).GetCell(0).StringCellValue);
                    NPOI.SS.UserModel.ICell date = sheet.GetRow(1).GetCell(0);
                    Assert.Equal(new DateTime(2024, 3, 5, 8, 30, 0), date.DateCellValue);
                    Assert.Equal(BorderStyle.Thin, date.CellStyle.BorderBottom);
                    Assert.True(date.CellStyle.WrapText);
                    Assert.Equal("m/d/yy h:mm", date.CellStyle.GetDataFormatString());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
