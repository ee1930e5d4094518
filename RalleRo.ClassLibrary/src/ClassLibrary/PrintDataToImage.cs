/*
 * Fills a Word label template with print data and saves the result as a .docx named after
 * RollingDefectNo, and can render a document's first page to a PNG. GetPrintImage drives the flow:
 * Export opens the chosen template with NPOI, swaps placeholder runs for PrintData property values
 * (matched through each property's Description attribute) or for QR code, logo and barcode
 * pictures, and fills OPERATOR_n table cells from one semicolon-separated property. ListExport
 * then reopens that saved file and writes PrintDataList rows into its tables. The public
 * properties carry the shared state: RollingDefectNo names every output file, the QR and barcode
 * files are deleted once inserted, and Message holds the last error.
 */
namespace RalleRo.ClassLibrary
{
    using System;
    using System.IO;
    using System.Linq;

    using Spire.Doc;
    using Spire.Doc.Documents;

    using NPOI.XWPF.UserModel;

    using log4net;

    using RalleRo.Core;
    using RalleRo.ClassLibrary.PrintRoll;

    using Config;
    using System.Reflection;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// 通过word模板将打印数据转换为图片
    /// </summary>
    public class PrintDataToImage<T, Lt>
    {
        /// <summary>
        /// 日志
        /// </summary>
        private readonly ILog logService = LogManager.GetLogger("ServiceLog");
        /// <summary>
        /// 模板文件所在路径
        /// </summary>
        private readonly string BasePath = System.Windows.Forms.Application.StartupPath + @"\" + GlobalVars.AppFolder + @"\WordTemplate\";

        #region 实体

        /// <summary>
        /// <para>名称：PrintData</para>
        /// <para>作用：打印数据实例</para>
        /// <para>描述：可解析的泛型实例，实例中的属性对应着打印模板中的变量字段</para>
        /// </summary>
        public T PrintData { get; set; }

        /// <summary>
        /// PrintDataList
        /// </summary>
        public List<Lt> PrintDataList { get; set; }

        /// <summary>
        /// <para>名称：PrintID</para>
        /// <para>作用：打印数据实体主键</para>
        /// <para>描述：</para>
        /// </summary>
        public string PrintID { get; set; }

        /// <summary>
        /// <para>名称：Message</para>
        /// <para>作用：打印操作错误信息</para>
        /// <para>描述：</para>
        /// </summary>
        public string Message { get; set; }

        #endregion

        #region 特殊使用实体

        /// <summary>
        /// <para>名称：QRCodeSrc</para>
        /// <para>作用：用于打印的二维码图片的路径</para>
        /// <para>描述：动态生成，动态生成的图片会保存浏览文件夹下的RQCode文件夹中</para>
        /// </summary>
        public string QRCodeSrc { get; set; }

        /// <summary>
        /// <para>名称：BarCodeSrc</para>
        /// <para>作用：用于打印的条形码图片的路径</para>
        /// <para>描述：动态生成，动态生成的图片会保存浏览文件夹下的RBarCode文件夹中</para>
        /// </summary>
        public string BarCodeSrc { get; set; }

        /// <summary>
        /// <para>名称：RollingDefectNo</para>
        /// <para>作用：用于限定打印数据文件名</para>
        /// <para>描述：打印数据文件名为RollingDefectNo</para>
        /// </summary>
        public string RollingDefectNo { get; set; }

        /// <summary>
        /// 打印模板
        /// </summary>
        public string PrintTemPlate { get; set; }

        /// <summary>
        /// Returns the path it saved to, or an empty string when neither file exists or an
        /// exception is caught. Lt must be string[]: for any other type the as-cast below gives
        /// null, the Count call then throws into the catch, and only Message reports it.
        /// </summary>
        public string ListExport()
        {
            string saveFilePath = string.Empty;
            if (!PrintTemPlate.Contains(@".docx"))
            {
                PrintTemPlate += @".docx";
            }
            // Fills the defect table of the label that Export wrote; without it, the defect list
            // template print002001.docx. The suffix appended above only alters the property.
            string path = BasePath + @"\" + RollingDefectNo + @".docx";
            try
            {
                if (!File.Exists(path))
                {
                    path = BasePath + @"print002001.docx";
                }
                if (File.Exists(path))
                {
                    // The bytes are copied into memory first, so the source file is already closed
                    // when the FileStream below recreates the same path.
                    using (Stream file = new MemoryStream(File.ReadAllBytes(path)))
                    {
                        XWPFDocument document = new XWPFDocument(file);

                        foreach (XWPFParagraph xwpfparagraph in document.Paragraphs)
                        {
                            //倘若模版中有段落，则无需进行操作
                        }

                        var parameArrayList = PrintDataList as List<string[]>;
                        // Table row i (counting from 1, row 0 being the header) takes entry i - 1;
                        // with 2 entries, rows 1 and 2 are filled and row 3 onward is blanked.
                        int minRowIndex = parameArrayList.Count;

                        // Every table in the document receives the same list of rows.
                        foreach (XWPFTable xwpfTable in document.Tables)
                        {
                            for (int i = 1; i < xwpfTable.Rows.Count; i++)
                            {
                                XWPFTableRow xwpfTableRow = xwpfTable.Rows[i];
                                for (int j = 0; j < xwpfTableRow.GetTableCells().Count; j++)
                                {
                                    XWPFTableCell xwpfTableCell = xwpfTableRow.GetTableCells()[j];
                                    // Each array needs at least as many elements as the row has
                                    // cells; a shorter one makes the index below throw, and the
                                    // method ends in the catch before anything is saved.
                                    if (minRowIndex > i - 1 && minRowIndex > 0)
                                    {
                                        string value = parameArrayList[i - 1][j];
                                        // Only the first run of the first paragraph is rewritten;
                                        // cells without a run are left alone, and any further runs
                                        // keep their template text.
                                        if (xwpfTableCell.Paragraphs.Count > 0 && xwpfTableCell.Paragraphs[0].Runs.Count > 0)
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                xwpfTableCell.Paragraphs[0].Runs[0].SetText(value.ToString(), 0);
                                            }
                                            else
                                            {
                                                xwpfTableCell.Paragraphs[0].Runs[0].SetText(string.Empty, 0);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Rows past the end of the list have that same first run
                                        // cleared.
                                        if (xwpfTableCell.Paragraphs.Count > 0 && xwpfTableCell.Paragraphs[0].Runs.Count > 0)
                                        {
                                            xwpfTableCell.Paragraphs[0].Runs[0].SetText(string.Empty, 0);
                                        }
                                    }
                                }
                            }
                        }

                        // Saved over the label that Export wrote, now with its defect table.
                        saveFilePath = BasePath + @"\" + RollingDefectNo + @".docx";
                        // FileMode.Create truncates the existing file; saveFilePath is assigned
                        // only just above, so an exception anywhere earlier leaves the return
                        // value empty.
                        using (var fs = new FileStream(saveFilePath, FileMode.Create))
                        {
                            document.Write(fs);
                        }
                    }
                }
                else
                {
                    // Reached when neither the label file nor the fallback template exists; the
                    // empty path is returned.
                    Message = "程序无法识别您的选择";

                    logService.Info("WordToImage:" + this.Message);
                }
            }
            catch (Exception ex)
            {
                // Message is only ever set on failure and never reset on success, so it may still
                // hold an earlier error.
                this.Message = ex.Message;
                logService.Info("打印生成word文档出错", ex);
                LogTool.WriteSysLog(ex.StackTrace);
            }
            return saveFilePath;
        }

        #endregion

        #region 导出打印数据

        /// <summary>
        /// 导出打印数据
        /// </summary>
        /// <returns>打印图片路径</returns>
        public string Export()
        {
            // Stays empty unless the document is written, so callers detect failure from an empty
            // return or from Message.
            string saveFilePath = string.Empty;
            // Contains rather than EndsWith, so a name holding ".docx" anywhere gets no suffix;
            // this check sits outside the try, so a null PrintTemPlate throws to the caller
            // instead of setting Message.
            if (!PrintTemPlate.Contains(@".docx"))
            {
                PrintTemPlate += @".docx";
            }
            string path = BasePath + @"\" + PrintTemPlate;
            try
            {
                if (!File.Exists(path))
                {
                    path = BasePath + @"\PrintCommon.docx";
                }
                if (File.Exists(path))
                {
                    using (FileStream file = File.OpenRead(path))
                    {
                        XWPFDocument document = new XWPFDocument(file);

                        // Body paragraphs only get placeholder and picture replacement; OPERATOR_n
                        // slots are recognised only inside table cells below.
                        foreach (XWPFParagraph xwpfparagraph in document.Paragraphs)
                        {
                            //替换普通段落中的变量
                            ReplacePara(xwpfparagraph, string.Empty);
                        }

                        // Read once per export; when no property is described as OPERATOR, or
                        // reflection fails, the list is empty and every OPERATOR_n cell is
                        // blanked.
                        var parameArrayList = GetPrintData();

                        foreach (XWPFTable xwpfTable in document.Tables)
                        {
                            foreach (XWPFTableRow xwpfTableRow in xwpfTable.Rows)
                            {
                                foreach (XWPFTableCell xwpfTableCell in xwpfTableRow.GetTableCells())
                                {
                                    foreach (XWPFParagraph xwpfparagraph in xwpfTableCell.Paragraphs)
                                    {
                                        // The cell text is split on '_': "Operator_1" in any case
                                        // selects operator entry 1, and any other text goes
                                        // through ReplacePara.
                                        if (xwpfparagraph.ParagraphText.ToString().Split('_')[0].ToUpper() != "OPERATOR")
                                        {
                                            ReplacePara(xwpfparagraph, string.Empty);
                                        }
                                        else
                                        {
                                            //替换打印数据型变量
                                            string[] operatorStrArray = xwpfparagraph.ParagraphText.ToString().Split('_');
                                            // A paragraph reading just "OPERATOR" has a single
                                            // part and is left untouched.
                                            if (operatorStrArray.Count() > 1)
                                            {
                                                int operatorArrIndex = -1;

                                                // TryParse writes 0 when the suffix is not a number,
                                                // so "OPERATOR_x" takes entry 0; only a negative
                                                // number such as "OPERATOR_-1" reaches the blanking
                                                // branch.
                                                int.TryParse(operatorStrArray[1], out operatorArrIndex);

                                                if (operatorArrIndex > -1)
                                                {
                                                    // Example: an operator value of "A;B" gives entries
                                                    // A and B, so OPERATOR_1 prints B and OPERATOR_2 is
                                                    // cleared; only the first run is overwritten.
                                                    if (operatorArrIndex < parameArrayList.Count)
                                                    {
                                                        if (xwpfparagraph.Runs.Count > 0)
                                                        {
                                                            xwpfparagraph.Runs[0].SetText(parameArrayList[operatorArrIndex], 0);
                                                        }

                                                    }
                                                    else
                                                    {
                                                        if (xwpfparagraph.Runs.Count > 0)
                                                        {
                                                            xwpfparagraph.Runs[0].SetText(string.Empty, 0);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (xwpfparagraph.Runs.Count>0)
                                                    {
                                                        xwpfparagraph.Runs[0].SetText(string.Empty, 0);
                                                    }
                                                }
                                            }


                                        }
                                    }
                                }
                            }
                        }

                        // The output is named by RollingDefectNo rather than by the template,
                        // which is the name ListExport opens; an existing file is overwritten.
                        saveFilePath = BasePath + @"\" + RollingDefectNo + @".docx";
                        using (var fs = new FileStream(saveFilePath, FileMode.Create))
                        {
                            document.Write(fs);
                        }
                    }
                }
                else
                {
                    Message = "程序无法识别您的选择";

                    logService.Info("WordToImage:" + this.Message);
                }
            }
            catch (Exception ex)
            {
                this.Message = ex.Message;
                logService.Info("打印生成word文档出错", ex);
                LogTool.WriteSysLog(ex.StackTrace);
            }
            return saveFilePath;
        }

        /// <summary>
        /// Finds the first PrintData property whose Description reads OPERATOR (trimmed, any case)
        /// and splits its value on ';', so "A;B;" gives A, B and an empty entry. Every property
        /// checked up to the match needs a Description attribute, because a missing one makes the
        /// [0] index throw; that, a null PrintData or a null value all end in the catch, which
        /// returns an empty list.
        /// </summary>
        private List<string> GetPrintData()
        {
            List<string> operatorList = new List<string>();
            try
            {
                T data = PrintData;

                PropertyInfo[] pi = data.GetType().GetProperties();

                var operatorStr = string.Empty;

                foreach (PropertyInfo p in pi)
                {
                    if ((((DescriptionAttribute[])p.GetCustomAttributes(typeof(DescriptionAttribute), false))[0]).Description.Trim().ToUpper() == "OPERATOR")
                    {
                        operatorStr = p.GetValue(data, null).ToString();
                        break;
                    }
                }

                if (operatorStr.Length > 0)
                {
                    operatorList = operatorStr.Split(';').ToList<string>();
                }

            }
            catch (Exception ex)
            {
                logService.Info(ex);
            }
            return operatorList;
        }

        /// <summary>
        /// Rewrites each run whose text is a placeholder: a run equal to a property's Description
        /// (trimmed, any case) gets that property's value, and QRCODE, LOGO, BARCODE,
        /// ROTATEBARCODE90 and ROTATEBARCODE270 runs are cleared and given a picture. Both calls in
        /// Export pass an empty operatorStr, so isOperatorPara is false there. There is no catch,
        /// so a missing picture file or a malformed size setting throws out to Export, which then
        /// saves nothing.
        /// </summary>
        private void ReplacePara(XWPFParagraph para, string operatorStr)
        {
            bool isOperatorPara = !string.IsNullOrEmpty(operatorStr);
            string text;
            T printData = PrintData;
            // In a paragraph whose whole text is QRCODE, this value is kept for every run, so each
            // of its runs is cleared below.
            text = para.ParagraphText.ToUpper();
            bool isQRCodePara = text == "QRCODE";
            IList<XWPFRun> runs = para.Runs;
            var paraStyle = para.Style;
            bool hasPicture = false;
            for (int i = 0; i < runs.Count; i++)
            {
                bool hasProperty = false;
                // A paragraph whose whole text is QRCODE skips the property lookup and goes
                // straight to the picture step; in any other paragraph every run is looked up.
                if (!isQRCodePara)
                {
                    // Each run is compared on its own, so a placeholder that Word split across
                    // several runs is not recognised as a whole.
                    text = runs[i].ToString().Trim().ToUpper();
                    var pi = printData.GetType().GetProperties();
                    foreach (var p in pi)
                    {
                        // Every property needs a Description attribute or the [0] index throws.
                        // Since text equals the description on a match, Replace leaves just the
                        // value in its own case, e.g. run "name", description "Name", value "Steel
                        // A" gives "Steel A".
                        string propertyDescription = (((DescriptionAttribute[])p.GetCustomAttributes(typeof(DescriptionAttribute), false))[0]).Description.Trim().ToUpper();
                        // QRCODE and LOGO are excluded, so a property with either description
                        // cannot take the run; the text stays the keyword and reaches the picture
                        // steps.
                        if ((text.Trim() == propertyDescription && text.Trim() != "QRCODE" && text.Trim() != "LOGO") | isOperatorPara)
                        {
                            //解决一个打印变量替换成打印数据过程中出现多次值替换的问题
                            hasProperty = true;
                            if (isOperatorPara)
                            {
                                text = operatorStr;
                                break;
                            }

                            // A null property value prints as an empty string.
                            object value = p.GetValue(printData, null);
                            text = text.Replace(propertyDescription, value == null ? string.Empty : value.ToString());
                            break;
                        }
                    }
                }

                // The QR file is deleted after insertion, so hasPicture stops later QRCODE runs in
                // the same paragraph from reopening it; those runs are only cleared.
                if (text.Trim() == "QRCODE")
                {
                    runs[i].SetText(string.Empty, 0);
                    if (!hasPicture)
                    {
                        FileStream pic = null;
                        pic = new FileStream(this.QRCodeSrc, FileMode.Open, FileAccess.Read);
                        // The setting is "width,height" as integers, e.g. "120,120"; a value
                        // without a comma or with non-numeric parts throws.
                        string qrcodesize = Config.CommonConfig.QRCodeSize;
                        int width = System.Int32.Parse(qrcodesize.Split(',')[0]);
                        int height = System.Int32.Parse(qrcodesize.Split(',')[1]);
                        runs[i].AddPicture(pic, System.Convert.ToInt32(NPOI.XWPF.UserModel.PictureType.PNG), "image1.png", width, height);
                        pic.Close();
                        File.Delete(this.QRCodeSrc);
                        hasPicture = true;
                    }
                }
                else if (text.Trim() == "LOGO")//跳过LOGO属性赋值
                {
                    FileStream pic1 = null;
                    runs[i].SetText(string.Empty, 0);
                    string logoWordSize = Config.CommonConfig.LogoWordSize;
                    int imgWidth = System.Int32.Parse(logoWordSize.Split(',')[0]);
                    int imgHeight = System.Int32.Parse(logoWordSize.Split(',')[1]);
                    // The logo sits beside the templates and is not deleted, so every LOGO run
                    // inserts its own copy.
                    pic1 = new FileStream(BasePath + @"logo.png", FileMode.Open, FileAccess.Read);
                    runs[i].AddPicture(pic1, (int)NPOI.XWPF.UserModel.PictureType.PNG, "image1.png", imgWidth, imgHeight);
                    pic1.Close();
                }
                if (text.Trim() == "BARCODE")
                {
                    runs[i].SetText(string.Empty, 0);
                    FileStream Bpic = null;
                    // BarCodeSrc must name an existing file; it is deleted after insertion, so one
                    // barcode file serves a single insertion.
                    Bpic = new FileStream(this.BarCodeSrc, FileMode.Open, FileAccess.Read);
                    string barCodeWordSize = Config.CommonConfig.BarCodeWordSize;
                    int barWidth = System.Int32.Parse(barCodeWordSize.Split(',')[0]);
                    int barHeight = System.Int32.Parse(barCodeWordSize.Split(',')[1]);
                    runs[i].AddPicture(Bpic, System.Convert.ToInt32(NPOI.XWPF.UserModel.PictureType.PNG), "image1.png", barWidth, barHeight);
                    Bpic.Close();
                    File.Delete(this.BarCodeSrc);
                }

                //条形码旋转90度
                if (text.Trim() == "ROTATEBARCODE90")
                {
                    runs[i].SetText(string.Empty, 0);
                    // Rotate90 writes a rotated copy beside the source and returns its path, which
                    // replaces BarCodeSrc; that copy is the one inserted and then deleted.
                    this.BarCodeSrc = ImageUtils.Rotate90(this.BarCodeSrc);
                    FileStream Bpic = null;
                    Bpic = new FileStream(this.BarCodeSrc, FileMode.Open, FileAccess.Read);
                    string barCodeWordSize = Config.CommonConfig.BarCodeWordSize;
                    // Width and height are read swapped because the image was turned a quarter
                    // turn, e.g. a setting of "300,80" inserts an 80 by 300 picture.
                    int barWidth = (System.Int32.Parse(barCodeWordSize.Split(',')[1]));
                    int barHeight = (System.Int32.Parse(barCodeWordSize.Split(',')[0]));
                    runs[i].AddPicture(Bpic, System.Convert.ToInt32(NPOI.XWPF.UserModel.PictureType.PNG), "image1.png", barWidth, barHeight);
                    Bpic.Close();
                    File.Delete(this.BarCodeSrc);
                }

                if (text.Trim() == "ROTATEBARCODE270")
                {
                    runs[i].SetText(string.Empty, 0);
                    // Same steps as the 90-degree case, using Rotate270's copy and the same
                    // swapped sizes.
                    this.BarCodeSrc = ImageUtils.Rotate270(this.BarCodeSrc);
                    FileStream Bpic = null;
                    Bpic = new FileStream(this.BarCodeSrc, FileMode.Open, FileAccess.Read);
                    string barCodeWordSize = Config.CommonConfig.BarCodeWordSize;
                    int barWidth = (System.Int32.Parse(barCodeWordSize.Split(',')[1]));
                    int barHeight = (System.Int32.Parse(barCodeWordSize.Split(',')[0]));
                    runs[i].AddPicture(Bpic, System.Convert.ToInt32(NPOI.XWPF.UserModel.PictureType.PNG), "image1.png", barWidth, barHeight);
                    Bpic.Close();
                    File.Delete(this.BarCodeSrc);
                }
                else if (hasProperty)
                {
                    // Only runs that matched a property are written back; runs that matched
                    // nothing keep their original text.
                    runs[i].SetText(text, 0);
                }
            }
        }

        #endregion

        #region 获取打印/导出图片

        /// <summary>
        /// <para>名称：GetPrintImage</para>
        /// <para>作用：获取打印图片</para>
        /// <para>描述：</para>
        /// </summary>
        /// <returns>打印图片路径</returns>
        public string GetPrintImage()
        {
            string imagePath = string.Empty;
            try
            {
                // The returned path is the one from Export; the list export fills the defect table
                // of that same file.
                imagePath = this.Export();
                // ListExport must run after Export: it reads the file Export just wrote, while
                // Export's FileMode.Create would overwrite a table filled earlier. ListExport's
                // own return value is ignored, so its failures show only in Message.
                if (PrintDataList != null && ApplicationUtils.IsPrintDefect && PrintDataList.Count > 0)
                {
                    this.ListExport();
                }
            }
            catch (Exception ex)
            {
                // Exceptions that escape Export, such as a null PrintTemPlate, end here with only
                // a log entry; Message is not set and the empty path is returned.
                this.logService.Info(ex.Message, ex);
            }

            return imagePath;
        }

        #endregion

        #region Word转图片

        /// <summary>
        /// 根据所选WORD生成生成图片文件
        /// </summary>
        /// <param name="wordpath">WORD路径</param>
        /// <returns>打印图片路径</returns>
        public string WordToImage(string wordpath)
        {
            // The PNG shares its RollingDefectNo name with the .docx, so each label number keeps
            // one image, replaced on every call.
            string newPath = BasePath + @"\" + this.RollingDefectNo + ".png";
            try
            {
                string path = wordpath;

                Spire.Doc.Document doc = new Spire.Doc.Document();

                doc.LoadFromFile(path);

                // Only page 0 is rendered; any later pages are not converted.
                using (System.Drawing.Image image = doc.SaveToImages(0, ImageType.Bitmap))
                    image.Save(newPath.Replace('\\', Path.DirectorySeparatorChar), System.Drawing.Imaging.ImageFormat.Png);
            }
            catch (Exception ex)
            {
                logService.Info("WordToImage:执行WordToImage方法出错", ex);
                this.Message = ex.Message;
                LogTool.WriteSysLog(ex.StackTrace);
            }
            // newPath is returned even when loading or rendering failed, so callers need Message
            // or the file itself to confirm success.
            return newPath;
        }

        #endregion
    }
}
