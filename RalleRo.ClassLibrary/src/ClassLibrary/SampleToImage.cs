/*
 * Builds a sample label image for an inspected roll and prints a rendered Word label. GetImage
 * fills a SampleInfo from the roll record, its defects, the order product and the order. It writes
 * a QR code PNG through GenerateQRCode and a CODE_128 barcode PNG through GenerateBarCode into the
 * application folder, then hands everything to PrintDataToImage, which returns the label path.
 * GetImage reports failure through its code out-parameter as -1 plus a message instead of
 * throwing. PrintRolling renders page 0 of a Word file into the shared PictureBox, and the shared
 * PrintDocument's PrintPage handler draws that image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using RalleRo.ClassLibrary.PrintRoll;
using RalleRo.Core;
using RalleRo.Core.Bussiness;
using log4net;
using ThoughtWorks.QRCode.Codec;
using System.Windows.Forms;
using Spire.Doc;
using System.Web;
using RalleRo.ClassLibrary.SyncUtils.Models;
using RalleRo.Config;
using ZXing;
using ZXing.Common;

namespace RalleRo.ClassLibrary
{
    /// <summary>
    /// 抽样标签图片生成与打印
    /// </summary>
    public class SampleToImage
    {
        /// <summary>
        /// 用户信息类
        /// </summary>
        static SysUser sysBll = new SysUser(); //用户信息类
        /// <summary>
        /// 卷瑕疵业务类
        /// </summary>
        static OrderProductRollingDefect ropbll = new OrderProductRollingDefect();
        /// <summary>
        /// 订单业务类
        /// </summary>
        static Orders obll = new Orders();
        /// <summary>
        /// 订单产品业务类
        /// </summary>
        static OrderProducts opbll = new OrderProducts();

        /// <summary>
        /// 打印log4net
        /// </summary>
        private static ILog log = LogManager.GetLogger("Printing?");

        /// <summary>
        /// 背景图片是否存在
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        static bool checkbg(string b)
        {
            // Relative names are resolved under the site's /images/ folder through the current
            // HTTP context, so this only works while a request is being served.
            var path = HttpContext.Current.Server.MapPath(@"/images/") + b;
            return File.Exists(path);
        }


        /// <summary>
        /// GetImage
        /// </summary>
        /// <param name="info"></param>
        /// <param name="code"></param>
        /// <param name="message"></param>
        /// <param name="TempletName"></param>
        /// <returns></returns>
        public static string GetImage(OrderProductRollingInfo info, out int code, out string message, string TempletName)
        {
            // Stays empty unless the label image is actually produced, so an empty return always
            // goes with code -1.
            var imgPath = string.Empty; ////返回条码印刷图片路径
            message = string.Empty;

            try
            {
                var userInfo = GlobalVars.sysUserInfo;

                var printInfo = new SampleInfo(); ////抽样标签打印类
                // Positions along the roll; 0 is the start, and the exact length is added later as
                // the end position.
                var rollYardList = new List<double>();////抽样位置集合列表

                //抽样位置                
                rollYardList.Add(0);

                // Reset here because GenerateQRCode below overwrites code; a QR failure leaves -1,
                // which routes to the failure branch near the end.
                code = 0;

                var msg = string.Empty;

                //获取打印二维码
                var QRCodeSrc = GenerateQRCode(info, out code, out msg);
                //获取打印条码
                var BarCodeSrc = GenerateBarCode(info.RollingDefectNO);

                //获取打印对象对象---------------------------------------and生成原料条形码对象

                printInfo.OrderNumber = info.OrderNumber;                                             //订单号码
                printInfo.Product_Number = info.ProductNumber;                                        //产品型体
                printInfo.BatchNo = info.BatchNo;                                                     //匹号
                // Names longer than 7 characters are cut to their first 7 only when
                // IsCutProductName is on; shorter names pass through unchanged.
                var productName = (info.ProductName.Length > 7 && ApplicationUtils.IsCutProductName) ? info.ProductName.Substring(0, 7) : info.ProductName;
                printInfo.ProductName = productName;                                                  //产品名称
                printInfo.RollNo = info.RollNo;                                                       //卷号
                printInfo.ColorName = info.Color;                                                     //色号
                double width;
                // On a failed parse, width stays 0, which the next assignment turns into an empty
                // Width_1 after logging the raw value.
                if (!double.TryParse(info.Width, out width))
                {
                    LogTool.WriteSysLog("门幅_" + info.Width.ToString());
                }

                // The width is rounded to a whole number before the unit is appended, e.g. 57.6
                // becomes 58.
                printInfo.Width_1 = (width == 0) ? string.Empty : Math.Round(width,0) + "吋 " + GlobalVars.GetWidthUnit(info.WidthUnit); //来货门幅                
                // double.Parse throws on a non-numeric ExactLength; that lands in the catch below
                // and fails the whole label with code -1.
                printInfo.Length_NU = (double.Parse(info.ExactLength) != 0) ? (GlobalVars.TranDouble((double.Parse(info.ExactLength))).ToString()) : string.Empty;
                //结存米数  
                if (Convert.ToDecimal(info.GiveMeter) > 0M)
                {
                    // A positive GiveMeter is shown after a plus sign, e.g. exact length 100 and
                    // give 2 print as 100+2 followed by the unit.
                    printInfo.Length_G = GlobalVars.TranDouble((double.Parse(info.ExactLength))) + "+" + info.GiveMeter + "吋 " + GlobalVars.GetUnit(info.LengthUnit);//结存米数      
                }
                else
                {
                    printInfo.Length_G = GlobalVars.TranDouble((double.Parse(info.ExactLength))) + "吋 " + GlobalVars.GetUnit(info.LengthUnit);//结存米数      
                }
                //瑕疵点说明
                var tmpLists = new OrderProductRollingDefect().GetOrderProductRollingDefectSimplify(info.RollingDefectNO);
                printInfo.DefectData = string.Empty;
                // Each defect adds "Position,Defects,Points " with a trailing space, e.g. two
                // defects give "3,hole,4 12,stain,2 ".
                tmpLists.ToList().ForEach(rd =>
                {
                    printInfo.DefectData += rd.Position + "," + rd.Defects + "," + rd.Points + " ";
                });
                //实际长度
                printInfo.Length_1 = (GlobalVars.TranDouble((double.Parse(info.ExactLength)))) + "吋 " + GlobalVars.GetUnit(info.LengthUnit);//厘米                 

                printInfo.AverageWeightEachRoll = info.AverageWeightEachRoll; ////匹平均重
                printInfo.DefectPrecent = info.DefectPrecent;////每匹瑕疵密度
                printInfo.BatchDiff = info.Batch_Diff;//批差%
                printInfo.P_Date = info.LastChanged.ToShortDateString();    ////验码日期
                SysUser sbll = new SysUser();
                printInfo.P_People = sbll.GetSysUser(info.UserName).UserCnName;//验布员                
                printInfo.TotalAssignedPoints = info.TotalAssignedPoints;
                printInfo.FinishProductsGrade = info.FinishProductsGrade;
                printInfo.Touch = info.Touch;
                // OriginalWeight is preferred; when it equals the "?" marker, ExactWeight is used,
                // and when that is also the marker the weight is left empty so no unit is appended
                // on the next line.
                printInfo.Weight = (info.OriginalWeight == "?") ? ((info.ExactWeight == "?") ? string.Empty : info.ExactWeight) : info.OriginalWeight;
                printInfo.Weight = ((printInfo.Weight != string.Empty) ? printInfo.Weight + info.WeightUnit  : string.Empty);
                // Net and gross weights count as unknown when they equal the marker followed by
                // the incoming weight unit, and are then printed blank.
                printInfo.NetWeight = info.NetWeight == "?" + info.InWeightUnit ? string.Empty : info.NetWeight;
                printInfo.GrossWeight = info.GrossWeight == "?" + info.InWeightUnit ? string.Empty : info.GrossWeight;
                printInfo.MachineNo = info.MachineNo;
                printInfo.WorkShop = info.Workshop;
                printInfo.BuyMLength = info.BuyMLength.ToString() + info.LengthUnit;

                // The full defect records drive the skew text, the deducted loss length and the
                // optional defect table further down.
                var searchOPRollingParams = new Core.Search.SearchOrderProductRollingDefect() { RollingDefectNo = info.RollingDefectNO };
                var defects = ropbll.SearchOrderProductRollingDefect(searchOPRollingParams);
                #region 歪纬
                if (defects.Count > 0)
                {

                    // Both spellings of the skew defect name are accepted; only the first match is
                    // printed.
                    var skewDefect = defects.Where(x => x.DefectName == "歪纬￣" || x.DefectName == "歪纬").FirstOrDefault();
                    if (skewDefect != null)
                    {
                        printInfo.Skew = skewDefect.DefectLength + "吋 " + RollArgumentUnit.ArgumentCM;
                    }
                    else
                    {
                        printInfo.Skew = string.Empty;
                    }
                    #region 折扣点数

                    Dictionary<string, double> dictcriteria = CommonConfig.DeductionCriteria;

                    Double TotalLossLen = 0;

                    // A defect's length counts toward the loss only if its parsed point value, as
                    // text, is a key of DeductionCriteria (exactly or ignoring case) and is above
                    // zero. For example, 10 cm at 4 points and 5 cm at 0 points, with key "4"
                    // present, give TotalLossLen 10.
                    defects.ToList().ForEach(rd =>
                    {
                        double DefectLength = Convert.ToDouble(rd.DefectLength);
                        // Points holds no number for edge defects ("边距") or in length scoring (""): no points
                        double DefectPoints;
                        // TryParse leaves DefectPoints at 0 on failure, so such defects add
                        // nothing.
                        double.TryParse(rd.Points, out DefectPoints);

                        DefectPoints = GlobalVars.TranDouble(DefectPoints);

                        Double mPoints = DefectPoints;

                        if (!dictcriteria.ContainsKey(DefectPoints.ToString()))
                        {
                            //模糊查找
                            var criteria = dictcriteria.Keys.Where(d => d.Equals(DefectPoints.ToString(), StringComparison.OrdinalIgnoreCase));

                            if (criteria.FirstOrDefault() == null)
                            {
                                mPoints = 0;
                            }
                        }

                        TotalLossLen += mPoints > 0 ? DefectLength : 0;

                    });
                    if (TotalLossLen > 0)
                    {
                        // The total is placed inside the "正码 {0} cm" text together with the length
                        // unit; JLoss reuses that text behind a "加码" prefix, and JLoss_UN keeps
                        // the bare number.
                        printInfo.Loss = string.Format("正码 {0} cm", TotalLossLen + "吋 " + GlobalVars.GetUnit(info.LengthUnit));

                        printInfo.JLoss = "加码 " + printInfo.Loss;
                        printInfo.JLoss_UN = string.Format("{0}", TotalLossLen);
                    }
                    else
                    {
                        printInfo.Loss = string.Empty;
                        printInfo.JLoss = string.Empty;
                    }


                    // Net length is filled only when the roll has defects and a positive exact
                    // length; otherwise NetLength keeps whatever SampleInfo starts with.
                    if (GlobalVars.TranDouble(double.Parse(info.ExactLength)) > 0)
                    {
                        printInfo.NetLength = (GlobalVars.TranDouble((double.Parse(info.NetLength)))) + GlobalVars.GetUnit(info.LengthUnit);
                        printInfo.NetLength_NU = (GlobalVars.TranDouble((double.Parse(info.NetLength)))) + "";
                    }
                    #endregion
                }
                else
                {
                    printInfo.Skew = string.Empty;
                }
                #endregion

                ////OrderProduct
                var op = opbll.GetOrderProducts(info.OrderProductID);
                // Throws when the order product is not found or its OrderID is not numeric, which
                // again ends in the catch with code -1.
                var o = obll.GetOrders(Convert.ToInt32(op.OrderID)); ////获取订单详细信息

                //客户名称
                printInfo.Customer = o.CustomerNameNewStr;

                printInfo.OrderDate = Convert.ToDateTime(o.OrderDate).ToShortDateString();  ////下单日期
                printInfo.Remark = o.Remark;////订单备注
                printInfo.PRemark = op.Note;  ////订单产品备注
                printInfo.ConSignee = o.Consignee;////订单收货人 

                printInfo.OrderType = GetOrderTypeNameByNum(o.OrderType);// ////订单状态

                // A zero count or price is printed blank instead of 0.
                printInfo.ProductCount = op.Count == 0 ? string.Empty : op.Count.ToString();    ////产品数量
                printInfo.Price = op.Price == 0 ? string.Empty : op.Price.ToString();    ////产品定价
                printInfo.Specifications = op.Specifications;  ////产品规格                
                printInfo.Contents = op.Contents;  ////科拉切片
                printInfo.PositionJoint = info.PositionOfJoint;//接头位置
                // The exact length becomes the end position, after the 0 start added above.
                double dpos = double.Parse(info.ExactLength);
                rollYardList.Add(dpos);

                var dPosArr = new List<double>();
                rollYardList.Sort();//从小到大排序

                if (rollYardList.Count > 2)
                {
                    //两两配对,比较
                    for (int i = 0; i < rollYardList.Count; i++)
                    {
                        int k = i + 1;
                        if (k < rollYardList.Count)
                        {
                            var d = rollYardList[k] - rollYardList[i];
                            dPosArr.Add(Math.Round(d, 1));
                        }
                    }
                    if (dPosArr.Count > 0)
                    {
                        printInfo.PositionJointStr = string.Join("+", dPosArr);
                    }
                }
                printInfo.LotNo = op.LotNo;
                printInfo.StyleNo = op.StyleNo;
                // Both conditions come from GenerateQRCode, so this branch runs only when the QR
                // image was written.
                if (code == 0 && msg == string.Empty)   ///成功打印卡纸二维码
                {
                    var toImages = new PrintDataToImage<SampleInfo, string[]>();
                    toImages.RollingDefectNo = info.RollingDefectNO;
                    toImages.PrintData = printInfo;
                    toImages.QRCodeSrc = QRCodeSrc;
                    toImages.BarCodeSrc = BarCodeSrc;
                    toImages.PrintID = "?";
                    // The order's own template wins; the TempletName argument is only used when
                    // the order has none.
                    toImages.PrintTemPlate = o.PrintTemplate == string.Empty ? TempletName : o.PrintTemplate;

                    //打印瑕疵
                    if (ApplicationUtils.IsPrintDefect)
                    {
                        var printList = new List<string[]>();

                        // Only defects whose Points text is not "0" go into the printed table.
                        var dspecial = defects.Where(d => d.Points != "0");

                        var defectLists = dspecial.ToList();
                        if (defectLists != null)
                        {
                            Int32 tiaozhenNum = defectLists.Count;
                            if (tiaozhenNum > 0)
                            {
                                // The table holds at most 20 defects in 10 rows of 8 columns.
                                // Defects 1 to 10 fill columns 0 to 3 of rows 1 to 10, and defects
                                // 11 to 20 fill columns 4 to 7 of those same rows. For example, 13
                                // defects give 10 rows, of which the first 3 also carry numbers 11
                                // to 13 on the right. Columns left unfilled stay null, and defects
                                // beyond 20 are not printed.
                                var tiaozhenNum2 = tiaozhenNum >= 10 ? 10 : tiaozhenNum;
                                for (int n = 0; n < tiaozhenNum2; n++)
                                {
                                    var data = new string[8];
                                    var model = defectLists[n];
                                    data[0] = (n + 1).ToString();
                                    data[1] = model.Defects;
                                    data[2] = model.Position;
                                    data[3] = model.Points;
                                    printList.Add(data);
                                }
                            }

                            if (tiaozhenNum > 10)
                            {

                                var tiaozhenNum3 = tiaozhenNum >= 20 ? 20 : tiaozhenNum;
                                for (int n = 10; n < tiaozhenNum3; n++)
                                {
                                    // Reuses the row created in the first pass, at index n - 10,
                                    // instead of adding a new one.
                                    var data = printList[n - 10];
                                    var model = defectLists[n];

                                    data[4] = (n + 1).ToString();
                                    data[5] = model.Defects;
                                    data[6] = model.Position;
                                    data[7] = model.Points;
                                }
                            }
                        }

                        toImages.PrintDataList = printList;
                    }

                    imgPath = toImages.GetPrintImage(); ////返回条码印刷图片路径                    
                    message = toImages.Message;
                    // No label written (a template or the barcode image missing): a failure, with Export's message.
                    if (imgPath == string.Empty)
                        code = -1;
                }
                else
                {
                    code = -1;
                    message = "获取订单信息失败,兼容更旧版本无法获取!";
                }
            }
            catch (Exception ex)
            {
                // imgPath is still empty here, since it is only assigned once GetPrintImage
                // returns.
                code = -1;
                message = "获取订单信息失败,兼容更旧版本无法获取!";
                log.Info("抽样打印：" + ex.Message, ex);//log4net运行输出
                LogTool.WriteSysLog(ex.StackTrace);
            }
            return imgPath;

        }

        /// <summary>
        /// 抽样生成二维码打印图片
        /// </summary>
        /// <param name="info"></param>
        /// <param name="code"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string GenerateQRCode(OrderProductRollingInfo info, out int code, out string msg)
        {
            // Drops the first two characters of the defect roll number; a number shorter than two
            // characters throws before the try and is caught by GetImage.
            var url = XmlInitConfig.QRCodeServer + "/webprint/printsample.html?rollarg=" + info.RollingDefectNO.Substring(2);
            // A fresh GUID name gives each call its own PNG, so earlier QR images are not
            // overwritten.
            var filename = Guid.NewGuid().ToString() + ".png";

            var path = Application.StartupPath + @"\" + GlobalVars.AppFolder + @"\";

            code = 0;
            msg = string.Empty;
            var img = string.Empty;
            try
            {
                QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
                qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
                // Byte mode, scale 6, version 4 and error correction level M fix the symbol size;
                // the URL must fit a version 4 symbol at level M.
                qrCodeEncoder.QRCodeScale = 6;
                qrCodeEncoder.QRCodeVersion = 4;
                qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;

                Bitmap bp = qrCodeEncoder.Encode(url, Encoding.UTF8);

                //创建文件夹
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // img is assigned before Save, so a failed save still returns a path together with
                // code -1; callers must go by code, not by the path.
                img = path + @"\" + filename;

                bp.Save(img.Replace('\\', Path.DirectorySeparatorChar), System.Drawing.Imaging.ImageFormat.Png);
                bp.Dispose();
            }
            catch (Exception ex)
            {
                code = -1;
                msg = ex.Message;
                log.Info("获取订单信息失败,兼容更旧版本无法获取!" + ex.Message, ex);//log4net运行输出
            }
            return img;
        }

        /// <summary>
        /// 抽样生成条形码打印图片
        /// </summary>
        /// <param name="defectRollarg"></param>
        /// <returns></returns>
        private static string GenerateBarCode(string defectRollarg)
        {
            var dir = Application.StartupPath + @"\" + GlobalVars.AppFolder + @"\";
            var img = string.Empty;
            try
            {
                // The same two-character prefix is removed as in the QR URL, and the remaining
                // text also names the file, so printing the same roll again overwrites its barcode
                // PNG.
                var code = defectRollarg.Substring(2);
                var encodeOptions = new EncodingOptions();
                var barcodesize = CommonConfig.BarCodeSize;

                // BarCodeSize is read as "width,height" in pixels, e.g. "300,80"; a missing part
                // or non-number throws and is only logged below.
                int codeWidth = int.Parse(barcodesize.Split(',')[0]);
                int codeHeight = int.Parse(barcodesize.Split(',')[1]);              

                encodeOptions.Width = codeWidth;
                encodeOptions.Height = codeHeight;
                var writer = new BarcodeWriter()
                {
                    Options = encodeOptions,
                    Format = BarcodeFormat.CODE_128
                };

                var bitmap = writer.Write(code);

                img = dir + @"\" + code + ".png";
                bitmap.Save(img.Replace('\\', Path.DirectorySeparatorChar), System.Drawing.Imaging.ImageFormat.Png);
                bitmap.Dispose();
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the caller gets an empty or unsaved path and no error
                // code.
                log.Info(ex);
                LogTool.WriteSysLog("生成条码异常");
            }
            return img;
        }

        /// <summary>
        /// 获取图片物理路径
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        static string getPath(string b)
        {
            var result = string.Empty;
            // A value that already contains /images/ is mapped as given; otherwise it is prefixed,
            // e.g. bg.png maps /images/bg.png.
            if (b.Contains(@"/images/"))
            {
                result = b;
            }
            else
            {
                result = @"/images/" + b;
            }

            return HttpContext.Current.Server.MapPath(result);
        }

        /// <summary>
        /// Holds the last rendered label between PrintRolling and the PrintPage handler; shared by
        /// every call.
        /// </summary>
        static PictureBox pb = new PictureBox();//绘图控件

        /// <summary>
        /// One printer document reused for every print, so printer name and copy count set by the
        /// last call stay on it.
        /// </summary>
        static PrintDocument pd = new PrintDocument();//主派打印机

        /// <summary>
        /// 使用spire.doc打印抽样标签。
        /// </summary>
        /// <param name="wordPath"></param>
        /// <returns></returns>
        public static string PrintRolling(string wordPath)
        {
            // The PNG is written next to the Word file, under the same name with .docx replaced by
            // .png.
            var jpngPath = wordPath.Replace(".docx", ".png");
            var message = string.Empty;

            try
            {
                log.Info("打印WORD文件存储路径为:" + jpngPath);
                Document doc = new Document();
                doc.LoadFromFile(wordPath);

                //使用SaveToImages方法把Word文档保存为图片
                Image img = doc.SaveToImages(0, Spire.Doc.Documents.ImageType.Metafile);

                //将Word页面图像数据保存为PNG格式图片
                img.Save(jpngPath.Replace('\\', Path.DirectorySeparatorChar), System.Drawing.Imaging.ImageFormat.Png);

                // The previous label image is disposed before being replaced, so only the current
                // page is kept in memory.
                if (pb.Image != null)
                    pb.Image.Dispose();
                pb.Image = img;

                // The shared document keeps the handler once, however often this runs.
                pd.PrintPage -= new PrintPageEventHandler(printDocumentRoll_PrintPage);
                pd.PrintPage += new PrintPageEventHandler(printDocumentRoll_PrintPage);
                PrintDialog p = new PrintDialog();
                p.Document = pd;

                // The configured count is cast to short for Copies, so it has to fit that type.
                int PrintCount = CommonConfig.PrintCount;

                string PrinterName = string.Empty;

                try
                {
                    PrinterName = RalleRo.Config.CommonConfig.LabelPrinter;

                    pd.PrinterSettings.PrinterName = PrinterName;
                    pd.PrinterSettings.Copies = (short)PrintCount;
                    pd.Print();
                    log.Info("抽样打印SpireDoc标签无异常，打印"+ PrintCount);
                }
                catch (Exception ex)
                {
                    message = "执行打印任务失败,抽样标签打印";
                    log.Info(ex);
                    MessageBox.Show(ex.Message,"无法执行打印任务", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    LogTool.WriteSysLog(ex.ToString());
                    // Ends the print job through the controller after the error dialog; message
                    // tells the caller printing failed.
                    pd.PrintController.OnEndPrint(pd, new PrintEventArgs());
                }
            }
            catch (Exception ex)
            {
                // Load or render errors fail the print as well.
                message = "执行打印任务失败,抽样标签打印";
                log.Info(ex);
            }
            // Empty on success; otherwise the fixed failure text from either catch.
            return message;
        }

        /// <summary>
        /// 绘图打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void printDocumentRoll_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                if (pb.Image != null)
                {
                    // The label is stretched to the printable area's visible bounds, and the job
                    // is one page; with no image nothing is drawn.
                    e.Graphics.DrawImage(pb.Image, e.Graphics.VisibleClipBounds);
                    e.HasMorePages = false;
                }
            }
            catch (Exception ex)
            {
                log.Info("添加"+ex.Message, ex);
            }
        }
     

        #region 内部方法
        /// <summary>
        /// 订单状态
        /// </summary>
        /// <param name="orderType"></param>
        /// <returns></returns>
        static string GetOrderTypeNameByNum(int orderType)
        {
            var str = string.Empty;

            // Maps 1 to a normal order, 2 to a repair order and 3 to an inspection order; any
            // other value also prints as a normal order.
            switch (orderType)
            {
                ////新单
                case 1:
                    str = "普通单";
                    break;

                ////修单
                case 2:
                    str = "返修单";
                    break;

                ////赛单
                case 3:
                    str = "验布单";
                    break;

                default:
                    str = "普通单";
                    break;
            }

            return str;
        }

        #endregion
    }
}
