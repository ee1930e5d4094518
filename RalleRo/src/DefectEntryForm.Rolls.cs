/*
 * Builds the roll-level screens of a defect-entry form: a summary line, the move to the next roll,
 * roll numbering, order fields and the per-roll defect list. A submitted defect alias is resolved
 * against GlobalVars.orderDefectList, turned by dialogs into a name, a points/unit text and a
 * length, then passed to AddDefectRecords. That method appends one or more records to defectItems
 * and marks them in defectDataList. It then recomputes totals through RebindDefectPoints or
 * RebindDefectLengths, chosen by CommonConfig.IsScoreOrLength. Starting a new roll runs
 * ResetRollForm, then PrepareNextRoll, then SaveRollNo, which sets lastRollNo.
 */
using RalleRo;
using RalleRo.ClassLibrary;
using RalleRo.ClassLibrary.SyncUtils.Models;
using RalleRo.Core;
using RalleRo.Config;
using ConfigControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using RalleRo.Core.Bussiness;

namespace RalleRo
{
public sealed partial class DefectEntryForm : BaseForm
{
    /// <summary>
    /// 刷新瑕疵汇总文本
    /// </summary>
    private void RefreshSummaryText()
    {
        // Each optional segment is dropped when its value is empty, but the bowed-weft segment
        // always appears: it falls back to defectNote.TouchDefect when getBowedWeftDefect() is
        // empty. The curly-length and width segments are always written. Each segment ends with a
        // full-width semicolon.
        this.summaryBox.Text = (this.getBowedWeftDefect() != string.Empty ? "打纬:" + this.getBowedWeftDefect() + "；" : "打纬:" + this.defectNote.TouchDefect + "；") + (this.defectNote.SideColorDefect != string.Empty ? "边疵:" + this.defectNote.SideColorDefect + "；" : string.Empty) + (this.defectNote.HeadColorDefect != string.Empty ? "头疵:" + this.defectNote.HeadColorDefect + "；" : string.Empty) + (this.defectNote.NoteDefect != string.Empty ? "注意:" + this.defectNote.NoteDefect + "；" : string.Empty) + "缎长:" + this.getCurlyLength() + this.getCurlyLengthUnit() + "；门幅:" + this.getWidth() + this.orderProduct.WidthUnit + "；" + (this.getBatch_No() != string.Empty ? "批次:" + this.getBatch_No() + "；" : string.Empty) + (this.getColor() != string.Empty ? "色号:" + this.getColor() + "；" : string.Empty);
        // The buyer's fixed length is appended last, in the order's unit, only when the setting
        // asks for it.
        if (CommonConfig.IsSetBuyLength)
        {
            this.summaryBox.Text += "购方定长:" + this.buyLength + this.orderProduct.Unit + "；";
        }
        if (this.summaryBox.Text != string.Empty)
            this.summaryBox.Visible = true;
    }

    /// <summary>
    /// 立即换卷时重置界面并保存卷号
    /// </summary>
    private void ProcessImmediateNext()
    {
        // Any exception from resetting, numbering or saving arguments ends the switch with a
        // message box, so the form may stay partly reset.
        try
        {
            DateTime startTime = DateTime.Now;
            bool confirmed = false;
            // With "unload_frist" the roll changes only after the user confirms the dialog; "6"
            // and "unload" change it without asking, and any other value does nothing.
            if (CommonConfig.IsImmediatelyNext == "unload_frist" && new MessageDialog(Flag.startWork).ShowDialog() == DialogResult.OK)
                confirmed = true;
            if (confirmed || CommonConfig.IsImmediatelyNext == "6" || CommonConfig.IsImmediatelyNext == "unload")
            {
                // Order matters: the form is cleared first, the next roll is prepared, and only
                // then is a roll number fetched into lastRollNo. The box below shows that number.
                this.ResetRollForm();
                this.PrepareNextRoll();
                this.SaveRollNo(false);
                // The new roll's arguments keep the batch and machine numbers, as the batch (F4) and
                // machine (F11) commands save them; machineNoBox shows the roll number, as after F4.
                string memberName = this.GetMemberName((string q) => this.rollArgument.BatchNo_RollNo);
                this.UpdateArgument(0, memberName, ref this.BatchNo);
                memberName = this.GetMemberName((string q) => this.rollArgument.MachineNo);
                this.UpdateArgument(0, memberName, ref this.MachineNo);
                this.machineNoBox.Text = this.lastRollNo;
                // Only the successful path is timed; the duration of the three steps and the
                // argument saves is logged.
                TimeSpan elapsed = DateTime.Now - startTime;
                LogTool.WriteSysLog(string.Format("固化数据耗时:{0}", elapsed));
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("切换订单失败，请稍后重试：" + ex.Message);
        }
    }

    /// <summary>
    /// Points are "<int><char>" such as "3分"; texts such as "边距" count nothing.
    /// </summary>
    private static int PointsOf(string points)
    {
        // The pattern needs digits followed by exactly one non-digit, so "3分" gives 3, while a
        // bare "12" or "3分钟" gives 0. A null input reaches Regex.Match unchecked.
        Match match = Regex.Match(points, @"^(\d+)\D$");
        return match.Success ? Convert.ToInt32(match.Groups[1].Value) : 0;
    }

    /// <summary>
    /// 切换订单时上传卷信息
    /// </summary>
    public void UploadCurlyInfo()
    {
        // A token is requested first; without one nothing is uploaded and no dialog appears.
        Authentication.GetToken();
        if (string.IsNullOrEmpty(Authentication.Token))
            return;
        // The loading dialog is shown modelessly and DoEvents lets it paint before the upload
        // below runs on the UI thread.
        MessageDialog loading = new MessageDialog(Flag.uploading);
        loading.Show();
        Application.DoEvents();
        // The retry counter is reset so this upload starts with a fresh attempt count.
        SyncTool.TryCount = 0;
        SyncTool.UploadCurlyInfoNew("unload");
        loading.Close();
    }

    /// <summary>
    /// 根据瑕疵别名提交瑕疵
    /// </summary>
    public void SubmitDefect(string defectAlias, string position)
    {
        // An alias with no match in the order's defect list is ignored without feedback.
        OrderDefectOrdersInfo orderDefectOrdersInfo = GlobalVars.orderDefectList.Where(c => c.DefectAlias == defectAlias).FirstOrDefault();
        string userName = string.Empty;
        if (orderDefectOrdersInfo != null)
        {
            // Only "割距" with the popup setting asks for a handler name; cancelling leaves userName
            // empty.
            if (orderDefectOrdersInfo.DefectName == "割距" && ApplicationUtils.IsPopupDefect)
            {
                CalculateWeightDialog userInputForm = new CalculateWeightDialog(Flag.DefectUserFlag);
                if (userInputForm.ShowDialog() == DialogResult.OK)
                    userName = userInputForm.inputUserName;
            }
            string defectName = orderDefectOrdersInfo.DefectName;
            string unit = string.Empty;
            Decimal defectLength = 0M;
            bool accepted = false;
            // With no handler name, "割距" matches none of the suffixes below and falls through to
            // the key-capture dialog.
            if (userName != string.Empty && defectName == "割距")
            {
                // The handler name is folded into the defect text, and position becomes "割距" so
                // AddDefectRecords skips numeric position handling.
                defectName = defectName + " 经手人：" + userName + "；";
                position = "割距";
                accepted = true;
            }
            else if (defectName.EndsWith("割边") || defectName.EndsWith("纬破") || defectName.EndsWith("边白") || defectName.EndsWith("纬白"))
            {
                // The last character plus "距" becomes the unit and is dropped from the name: "割边"
                // gives name "割" and unit "边距". That unit goes in as the points text, and PointsOf
                // counts it as 0.
                unit = defectName.Substring(defectName.Length - 1) + "距";
                defectName = defectName.Substring(0, defectName.Length - 1);
                accepted = true;
            }
            else
            {
                KeyCaptureDialog defectDialog = null;
                // "rolling_state" and "6" ask for points; "measureNew", like any other value, for a length.
                if (CommonConfig.IsScoreOrLength == "rolling_state" || CommonConfig.IsScoreOrLength == "6")
                    defectDialog = new KeyCaptureDialog(defectName, this.lengthLimit, Flag.BwiFlag);
                else
                    defectDialog = new KeyCaptureDialog(defectName, this.lengthLimit, Flag.ApiFlag);
                // Cancelling the dialog leaves accepted false and records nothing.
                if (defectDialog.ShowDialog() == DialogResult.OK)
                {
                    accepted = true;
                    defectName = defectDialog.DefectName;
                    // In "rolling_state" only the distance text is kept, and defectLength stays 0.
                    if (CommonConfig.IsScoreOrLength == "rolling_state")
                        unit = defectDialog.curlyDistance;
                    // In "measureNew" (and any other value) the dialog's distance becomes the defect
                    // length and the unit stays empty. In "6" the distance is the unit and the new
                    // position is the length.
                    if (CommonConfig.IsScoreOrLength == "6")
                    {
                        unit = defectDialog.curlyDistance;
                        defectLength = defectDialog.newDefectPosition;
                    }
                    else if (CommonConfig.IsScoreOrLength != "rolling_state")
                        defectLength = Convert.ToDecimal(defectDialog.curlyDistance);
                }
            }
            if (accepted)
            {
                // defectLength is always passed as text, so an unset value arrives as "0" rather than
                // empty.
                AddDefectRecords(defectName, unit, defectLength.ToString(), position);
            }
        }
    }

    /// <summary>
    /// 去除汉字后转换为整数
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public Decimal ParseRollLength(string str)
    {
        // Null or empty input gives zero without parsing.
        if (!string.IsNullOrEmpty(str))
        {
            // CJK ideographs are stripped first. Then the first character is kept as is and every
            // "-" after it is removed, so only a leading minus survives: "12-3米" gives "123" and
            // "-5米" gives "-5".
            str = Regex.Replace(str, @"[\u4e00-\u9fa5]", string.Empty);
            if (str != string.Empty)
                str = this.TruncateText(str, 1, string.Empty) + str.Substring(1).Replace("-", string.Empty);
            int result;
            // int.TryParse leaves 0 on failure, so a decimal text such as "1.5" also yields 0; the
            // int is widened to Decimal on return.
            int.TryParse(str, out result);
            return result;
        }
        return Decimal.Zero;
    }

    /// <summary>
    /// 截取字符串的前几位并追加后缀
    /// </summary>
    /// <param name="text"></param>
    /// <param name="length"></param>
    /// <param name="suffix"></param>
    /// <returns></returns>
    public string TruncateText(string text, int length, string suffix)
    {
        if (string.IsNullOrEmpty(text))
            return string.Empty;
        // Text no longer than length is returned unchanged with no suffix. For example, ("abc", 1,
        // "") gives "a" and ("a", 1, "x") gives "a".
        return text.Length <= length ? text : text.Substring(0, length) + suffix;
    }

    /// <summary>
    /// 重置当前生产订单没有提交上去的参数
    /// </summary>
    public void ResetRollForm()
    {
        // Per-roll totals and edits are zeroed; the counter and idle timer are kept running for
        // the next roll.
        this.buyLength = 0M;
        this.sumLength = 0M;
        this.rollKm = null;
        this.idleTimer.Enabled = true;
        this.defectDataList.Clear();
        // Clearing defectDataList and resetting the inspection value to 0 empties the defect marks
        // drawn for the roll.
        this.setSpectitonValue(0.0);
        this.editedFilling = GlobalVars.GetOneDecimal("0");
        this.editedBowedWeft = GlobalVars.GetOneDecimal("0");
        string memberName;
        string value;
        // The filling and bowed-weft arguments are saved as empty through UpdateArgument, which
        // takes the value by ref.
        memberName = this.GetMemberName((string q) => this.rollArgument.Filling);
        value = string.Empty;
        this.UpdateArgument(0, memberName, ref value);
        memberName = this.GetMemberName((string q) => this.rollArgument.BowedWeft);
        value = string.Empty;
        this.UpdateArgument(0, memberName, ref value);
        this.hasEditedLength = false;
        this.inputStep = 0;
        this.totalPoints = 0;
        this.firstLengthBox.Text = "0";
        this.pieceCountBox.Text = "0";
        this.rollNoBox.Text = "0";
        this.gradeLabel.Text = "0";
        this.totalWeightBox.Text = "0";
        this.totalLengthBox.Text = "0";
        this.totalCountBox.Text = "0";
        this.totalDefectBox.Text = "0";
        this.prevLength = 0M;
        // A fresh rolling-defect number is drawn here; AddDefectRecords stamps it on every record
        // of the new roll.
        this.rollingDefectNoBox.Text = this.rollingDefectIdGenerator.GetNewRollingDeFectID();
        // With a length counter (ReceiveMethod 1 serial, 3 socket; 2 is the simulation), the
        // counter starts the new roll from zero.
        if (CommonConfig.ReceiveMethod != "2")
            this.applyComData();
        // defectItems is cleared before the rebind so the total box is recomputed as 0 from an
        // empty list.
        this.defectItems.Clear();
        if (CommonConfig.IsScoreOrLength == "rolling_state")
            this.RebindDefectPoints(string.Empty, false);
        else
            this.RebindDefectLengths(string.Empty, false);
        this.setLengthDefect(false);
    }

    /// <summary>
    /// When the internal roll number switch is on, globalListener runs on the thread pool and is
    /// not awaited; errors in it do not reach the caller.
    /// </summary>
    public void StartInternalRollNoTask()
    {
        if (!CommonConfig.SwitchInternalRollNo)
            return;
        Task.Run(new Action(this.globalListener));
    }

    /// <summary>
    /// 通讯打印时获得编号
    /// </summary>
    public void SaveRollNo(bool isUploadCurlyInfo)
    {
        // The local number counts on in the batch or, after a machine number was entered, on the
        // machine (the DAO's referWho); reprint gap-filling follows the Supplements setting.
        string referWho = this.SelectedValue == this.MachineNo && this.MachineNo != string.Empty ? "machineno" : "batchno";
        if (CommonConfig.SwitchInternalRollNo)
        {
            // checkType 1 and 2 pass through; every other value, including 0, is sent as type 3.
            int type = this.checkType == 1 ? 1 : (this.checkType == 2 ? 2 : 3);
            string internalRollNo = SyncTool.GetInternalRollNo((int)this.orderProduct.OrderID, this.orderProduct.OrderProductID, this.BatchNo, type);
            if (internalRollNo != string.Empty)
            {
                OrderProductRollingInfo orderProductRollingInfo = new OrderProductRollingInfo();
                orderProductRollingInfo.AccountID = XmlInitConfig.CompanyNameID.ToString();
                orderProductRollingInfo.OrderProductID = this.orderProduct.OrderProductID;
                orderProductRollingInfo.BatchNo = this.BatchNo;
                // The server number is trimmed and left-padded to two digits: "5" becomes "05",
                // "123" stays.
                orderProductRollingInfo.RollNo = internalRollNo.Trim().PadLeft(2, '0');
                orderProductRollingInfo.CheckType = type;
                orderProductRollingInfo.OrderNumber = this.orderProduct.OrderNum;
                // If the server number is already recorded here, the listener is started and the
                // lookup is repeated. A new number is simply kept.
                if (this.productRolling.GetIsHaveRollNO(orderProductRollingInfo).ToString().ToLower() == "true")
                {
                    this.lastRollNo = internalRollNo;
                    StartInternalRollNoTask();
                    // The same argument is passed again, so the repeated lookup handles the upload
                    // flag as the first call did.
                    SaveRollNo(isUploadCurlyInfo);
                }
                else
                    this.lastRollNo = internalRollNo;
            }
            else
            {
                // An empty server number falls back to local numbering, with the same arguments as
                // the non-internal branch; null order and product numbers are sent as empty
                // strings.
                MessageBox.Show("工序类型为空或者工序类型不正确！", "通讯打印机");
                this.lastRollNo = this.productRolling.GetOrderProductRollNoByBatchNo(this.orderProduct.OrderProductID.ToString(), this.orderProduct.OrderNum == null ? string.Empty : this.orderProduct.OrderNum, this.orderProduct.ProductNumber == null ? string.Empty : this.orderProduct.ProductNumber, this.SelectedValue, referWho, ApplicationUtils.RollNoRule, this.orderProduct.ProductName, this.orderProduct.Color, CommonConfig.IsSupplements);
            }
        }
        else
            this.lastRollNo = this.productRolling.GetOrderProductRollNoByBatchNo(this.orderProduct.OrderProductID.ToString(), this.orderProduct.OrderNum == null ? string.Empty : this.orderProduct.OrderNum, this.orderProduct.ProductNumber == null ? string.Empty : this.orderProduct.ProductNumber, this.SelectedValue, referWho, ApplicationUtils.RollNoRule, this.orderProduct.ProductName, this.orderProduct.Color, CommonConfig.IsSupplements);
    }

    /// <summary>
    /// 窗体关闭时关闭串口并停止定时器
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void HandleFormClosing(object sender, FormClosingEventArgs e)
    {
        // The close is never cancelled here. If closing the port fails, the timer is still
        // disabled and serialPort is replaced by a new, unopened SerialPort.
        try
        {
            this.closeCom();
            this.idleTimer.Enabled = false;
            this.idleTimer.Stop();
        }
        catch (Exception)
        {
            this.idleTimer.Enabled = false;
            this.serialPort = new SerialPort();
        }
    }

    /// <summary>
    /// 将订单数据绑定到针织界面
    /// </summary>
    private void LoadOrderDisplay()
    {
        // A new rolling-defect number is drawn each time an order is displayed.
        this.rollingDefectNoBox.Text = this.rollingDefectIdGenerator.GetNewRollingDeFectID();
        this.orderNumBox.Text = this.orderProduct.OrderNum;
        this.productNameBox.Text = this.orderProduct.ProductName;
        this.productNumberBox.Text = this.orderProduct.ProductNumber;
        this.colorBox.Text = this.orderProduct.Color;
        this.curlyLengthBox.Text = this.orderProduct.CurlyLength;
        this.unitBox.Text = this.orderProduct.Unit;
        this.styleNoBox.Text = this.orderProduct.StyleNo;
        // In PreAssemblyIn the width, width unit and weight come from orderProduct2; otherwise
        // from orderProduct. Both branches set widthUnitText, which other code reads as the width
        // unit.
        if (this.CurrentStatus == OrderStatus.PreAssemblyIn)
        {
            this.widthBox.Text = this.orderProduct2.Width;
            this.widthUnitBox.Text = this.orderProduct2.WidthUnit.ToString();
            this.weightBox.Text = this.orderProduct2.Roll_weight.ToString();
            this.widthUnitText = string.Empty + this.orderProduct2.WidthUnit;
        }
        else
        {
            this.widthBox.Text = this.orderProduct.Width.ToString();
            this.widthUnitBox.Text = this.orderProduct.WidthUnit.ToString();
            this.weightBox.Text = this.orderProduct.Weight.ToString();
            this.widthUnitText = string.Empty + this.orderProduct.WidthUnit;
        }
        this.cmUnitText = string.Empty + RollArgumentUnit.ArgumentCM;
        this.unitText = this.orderProduct.Unit;
        this.batchGradeText = RollArgumentUnit.ArgumentBatchGrade;
        this.weightUnitText = string.Empty + RollArgumentUnit.ArgumentWeight;
        // An order without a batch number keeps the batch already held in BatchNo.
        if (!string.IsNullOrEmpty(this.orderProduct.BatchNo))
            this.BatchNo = this.orderProduct.BatchNo;
        this.specificationsBox.Text = this.orderProduct.Specifications;
        this.contentsBox.Text = this.orderProduct.Contents;
        this.noteBox.Text = this.orderProduct.Note;
        // A hidden customer field blanks only the label; the customer box is left as it was.
        if (!CommonConfig.OrderFieldsHiden.Contains("CustomerName"))
            this.customerNameBox.Text = this.orderProduct.CustomerName;
        else
            this.customerLabel.Text = string.Empty;
        // All three unit labels show the same width unit.
        this.labelOneBox.Text = this.getWidthUnit();
        this.labelThreeBox.Text = this.getWidthUnit();
        this.labelTwoBox.Text = this.getWidthUnit();
        this.companyNameCnLabel.Text = XmlInitConfig.CompanyName_CN;
        this.companyNameEnLabel.Text = XmlInitConfig.CompanyName_EN;
        this.windingNoLabel.Text = XmlInitConfig.WindingMachine_No;
        this.windingModelLabel.Text = XmlInitConfig.WindingMachine_Model;
        this.windingVendorLabel.Text = XmlInitConfig.WindingMachine_Vendor;
        this.lengthMeasurerModelLabel.Text = XmlInitConfig.LengthMeasurer_Model;
        this.lengthMeasurerVendorLabel.Text = XmlInitConfig.LengthMeasurer_Vendor;
        // The order is loaded again by OrderID; an empty PrintTemplate selects the "二维纸打印"
        // caption, and anything else selects "不干胶标签打印".
        OrdersInfo ordersInfo = new Orders().GetOrders(Convert.ToInt32(orderProduct.OrderID));
        this.printTemplateLabel.Text = ordersInfo.PrintTemplate == string.Empty ? "二维纸打印" : "不干胶标签打印";
    }

    /// <summary>
    /// 将瑕疵数据添加到瑕疵列表
    /// </summary>
    /// <param name="defect"></param>
    /// <param name="points"></param>
    /// <param name="len"></param>
    /// <param name="position"></param>
    private void AddDefectRecords(string defect, string points, string len, string position)
    {
        // An empty or unparsable len leaves lengthValue at 0, which rules out splitting.
        double lengthValue = 0.0;
        if (!string.IsNullOrEmpty(len))
            double.TryParse(len, out lengthValue);
        // When splitting is on, a length of 2 or more becomes one record per whole unit. For len
        // "3.5" at position "10" there are three records at 10, 11 and 12: the first two have
        // length "1" and the last gets GetOneDecimal(len) minus 2.
        if (CommonConfig.IsSplitDefect && lengthValue >= 2.0)
        {
            int units = (int)lengthValue;
            for (int index = 1; index <= units; ++index)
            {
                OrderProductRollingDefectInfo defectInfo = new OrderProductRollingDefectInfo();
                defectInfo.RollingDefectNO = this.rollingDefectNoBox.Text;
                defectInfo.OrderId = this.orderProduct.OrderID;
                defectInfo.OrderProductId = this.orderProduct.OrderProductID;
                // IDs run on from the list size; because each record is added before the next is
                // built, split records get consecutive IDs.
                defectInfo.ID = this.defectItems.Count + 1;
                defectInfo.Defects = defect;
                defectInfo.Points = points;
                defectInfo.UserID = GlobalVars.sysUserInfo.ID.ToString();
                defectInfo.UserName = GlobalVars.sysUserInfo.Username;
                // A numeric position is required here unless it is "割距"; Convert.ToDecimal throws
                // otherwise. Position is set before PositionUnit because the unit text is built
                // from it.
                defectInfo.Position = position == "割距" ? position : (Convert.ToDecimal(position) + (index - 1)).ToString();
                defectInfo.PositionUnit = position == "割距" ? position : defectInfo.Position + string.Empty + this.getWidthUnit();
                if (!string.IsNullOrEmpty(len))
                {
                    // In "rolling_state" a given length is discarded so the record carries points
                    // only.
                    if (CommonConfig.IsScoreOrLength == "rolling_state")
                    {
                        defectInfo.DefectLength = string.Empty;
                        defectInfo.DefectLengthUnit = string.Empty;
                    }
                    if (CommonConfig.IsScoreOrLength == "6")
                    {
                        // The "6" mode and all other non-"rolling_state" modes fill the length
                        // identically here and in the single-record branch.
                        defectInfo.DefectLength = index == units ? (Convert.ToDecimal(GlobalVars.GetOneDecimal(len)) - (index - 1)).ToString() : "1";
                        defectInfo.DefectLengthUnit = defectInfo.DefectLength + string.Empty + this.getDefectLengthUnit();
                    }
                    if (CommonConfig.IsScoreOrLength != "rolling_state" && CommonConfig.IsScoreOrLength != "6")
                    {
                        defectInfo.DefectLength = index == units ? (Convert.ToDecimal(GlobalVars.GetOneDecimal(len)) - (index - 1)).ToString() : "1";
                        defectInfo.DefectLengthUnit = defectInfo.DefectLength + string.Empty + this.getDefectLengthUnit();
                    }
                }
                else
                {
                    // An empty len gives empty length fields in every mode.
                    defectInfo.DefectLength = string.Empty;
                    defectInfo.DefectLengthUnit = string.Empty;
                }
                defectInfo.AccountID = XmlInitConfig.CompanyNameID.ToString();
                this.defectItems.Add(defectInfo);
                this.AddDefectToDisplay(defectInfo);
            }
        }
        else
        {
            OrderProductRollingDefectInfo defectInfo = new OrderProductRollingDefectInfo();
            defectInfo.RollingDefectNO = this.rollingDefectNoBox.Text;
            defectInfo.OrderId = this.orderProduct.OrderID;
            defectInfo.OrderProductId = this.orderProduct.OrderProductID;
            defectInfo.ID = this.defectItems.Count + 1;
            defectInfo.Defects = defect;
            defectInfo.Points = points;
            defectInfo.UserID = GlobalVars.sysUserInfo.ID.ToString();
            defectInfo.UserName = GlobalVars.sysUserInfo.Username;
            // Unlike the split branch, the position is stored as given, with no numeric check.
            defectInfo.PositionUnit = position == "割距" ? position : position + string.Empty + this.getWidthUnit();
            defectInfo.Position = position;
            if (!string.IsNullOrEmpty(len))
            {
                if (CommonConfig.IsScoreOrLength == "rolling_state")
                {
                    defectInfo.DefectLength = string.Empty;
                    defectInfo.DefectLengthUnit = string.Empty;
                }
                if (CommonConfig.IsScoreOrLength == "6")
                {
                    defectInfo.DefectLength = GlobalVars.GetOneDecimal(len);
                    defectInfo.DefectLengthUnit = GlobalVars.GetOneDecimal(len) + string.Empty + this.getDefectLengthUnit();
                }
                if (CommonConfig.IsScoreOrLength != "rolling_state" && CommonConfig.IsScoreOrLength != "6")
                {
                    defectInfo.DefectLength = GlobalVars.GetOneDecimal(len);
                    defectInfo.DefectLengthUnit = GlobalVars.GetOneDecimal(len) + string.Empty + this.getDefectLengthUnit();
                }
            }
            else
            {
                defectInfo.DefectLength = string.Empty;
                defectInfo.DefectLengthUnit = string.Empty;
            }
            defectInfo.AccountID = XmlInitConfig.CompanyNameID.ToString();
            this.defectItems.Add(defectInfo);
            this.AddDefectToDisplay(defectInfo);
        }
        // Totals are recomputed from the whole list after each addition, by points in
        // "rolling_state" and by length otherwise; focus then returns to the defect grid.
        if (CommonConfig.IsScoreOrLength == "rolling_state")
            this.RebindDefectPoints(string.Empty, false);
        else
            this.RebindDefectLengths(string.Empty, false);
        this.setLengthDefect(false);
        this.defectGrid.Focus();
    }

    /// <summary>
    /// 织疵标示
    /// </summary>
    /// <param name="defect"></param>
    private void AddDefectToDisplay(OrderProductRollingDefectInfo defect)
    {
        DefectData defectData = new DefectData();
        defectData.DefectName = defect.Defects;
        double startPosition;
        defectData.StartPostion = double.TryParse(defect.Position, out startPosition) ? startPosition : 0.0;
        defectData.Lenght = string.IsNullOrEmpty(defect.DefectLength) ? 0.0 : Convert.ToDouble(defect.DefectLength);
        defectData.Unit = this.getstdUnit();
        defectData.color = Color.Black;
        this.defectDataList.Add(defectData);
        // The indicator is moved to the start position of the defect just added.
        this.setSpectitonValue(defectData.StartPostion);
    }

    /// <summary>
    /// 更新瑕疵列表的ID字段为顺序编号
    /// </summary>
    private void RenumberDefects()
    {
        // IDs are rewritten as 1, 2, 3 … in list order, whatever they were before.
        int id = 0;
        foreach (OrderProductRollingDefectInfo rollingDefectInfo in this.defectItems)
        {
            ++id;
            rollingDefectInfo.ID = id;
        }
    }

    /// <summary>
    /// 重新绑定瑕疵并统计总分
    /// </summary>
    /// <param name="strIsUpdate"></param>
    /// <param name="IsBind"></param>
    public void RebindDefectPoints(string strIsUpdate, bool IsBind)
    {
        try
        {
            // With "BindRollingDefect" the grid is refreshed only when IsBind is true; any other
            // value always refreshes it. The total is recomputed either way.
            if (strIsUpdate == "BindRollingDefect")
            {
                if (IsBind)
                    this.defectBindingSource.ResetBindings(true);
            }
            else
                this.defectBindingSource.ResetBindings(true);
            // The total is rebuilt from scratch, so repeated calls never double-count. For points
            // "3分" and "2分" the box shows 5.
            this.totalPoints = 0;
            foreach (OrderProductRollingDefectInfo rollingDefectInfo in this.defectItems)
            {
                this.totalPoints += PointsOf(rollingDefectInfo.Points);
            }
            this.totalDefectBox.Text = this.totalPoints.ToString();
        }
        catch (Exception ex)
        {
            // A failure is only logged.
            log.Info("绑定DataGridView事件异常." + ex);
        }
    }

    /// <summary>
    /// 设置整个缎面的瑕疵总长度
    /// </summary>
    /// <param name="strIsUpdate"></param>
    /// <param name="IsBind"></param>
    public void RebindDefectLengths(string strIsUpdate, bool IsBind)
    {
        try
        {
            if (strIsUpdate == "BindRollingDefect")
            {
                if (IsBind)
                    this.defectBindingSource.ResetBindings(true);
            }
            else
                this.defectBindingSource.ResetBindings(true);
            // meterOffset sums every non-empty DefectLength: lengths "1", "1" and "1.5" give 2.5.
            // A non-numeric length throws and is caught below, leaving a partial sum.
            this.meterOffset = 0.0M;
            this.totalPoints = 0;
            foreach (OrderProductRollingDefectInfo rollingDefectInfo in this.defectItems)
            {
                if (!string.IsNullOrEmpty(rollingDefectInfo.DefectLength))
                    this.meterOffset += Convert.ToDecimal(rollingDefectInfo.DefectLength);
                // Points are still summed into totalPoints, but the box shows the length total.
                this.totalPoints += PointsOf(rollingDefectInfo.Points);
            }
            this.totalDefectBox.Text = this.meterOffset.ToString();
        }
        catch (Exception ex)
        {
            // As with points, a failure is only logged.
            log.Info("绑定.缎面总长度." + ex);
        }
    }
}
}
