/*
 * Holds the state of the defect entry form for one order product: batch and roll numbers, the roll
 * values the operator enters, the defect list bound to the grid, and the running length. A timer
 * turns meter readings into the length and speed shown on the form; the readings come from a
 * serial meter, a socket meter or a simulation. CompleteRolling builds the rolling record from
 * these fields, can store it with its defects, and makes it the current roll for label printing.
 * PrepareNextRoll then clears the per-roll weight and original length and asks for roll values
 * again. Roll values are written into rollArgument by property name through reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ConfigControl;
using RalleRo.ClassLibrary;
using RalleRo.ClassLibrary.ComUtils;
using RalleRo.ClassLibrary.NetworkUtils;
using RalleRo.Config;
using RalleRo.ClassLibrary.SyncUtils.Models;
using RalleRo.Core;
using RalleRo.Core.Bussiness;
using RalleRo.Core.Bussiness.Bussiness;

namespace RalleRo
{
    public sealed partial class DefectEntryForm
    {
        #region 打开者传入、关闭后读取
        public OrderProductsInfo orderProduct;
        public OrderProductRollingInfo orderProduct2;
        public OrderProductsInfo SelectedOrderProduct;
        public OrderStatus CurrentStatus;
        public OrderProductRollingInfo CurrentRolling;
        public int checkType;
        public string ExitReason = string.Empty;
        public int OrderProductId;
        public bool IsCancelled;
        #endregion

        /// <summary>
        /// 延时上传（IsDelayUpload 非 0）：离开检验界面时上传卷数据
        /// </summary>
        private bool IsSyncEnabled = CommonConfig.IsDelayUpload != "0";
        private bool isRefreshNeeded;
        private string pendingNote = string.Empty;

        #region 卷号与卷布参数
        private string BatchNo = string.Empty;
        private string MachineNo = string.Empty;
        private string SelectedValue = string.Empty;
        private string batchNoSuffix = string.Empty;
        private string lastRollNo = string.Empty;
        /// <summary>
        /// Written by property name through UpdateArgument; the prompts store machine, width, batch
        /// diff, touch and weight here.
        /// </summary>
        private RollArgumentInfo rollArgument = new RollArgumentInfo();
        /// <summary>
        /// An empty string means nothing has been entered. GetWidth falls back to widthBox while
        /// editedWidth is empty.
        /// </summary>
        private string editedWidth = string.Empty;
        private string editedTouch = string.Empty;
        private string editedWeight = string.Empty;
        private string editedFilling = string.Empty;
        private string editedBowedWeft = string.Empty;
        private string editedOriginalLength = string.Empty;
        private string batchDiffValue = string.Empty;
        private string widthUnitText = string.Empty;
        private string cmUnitText = string.Empty;
        private string unitText = string.Empty;
        private string batchGradeText = string.Empty;
        private string weightUnitText = string.Empty;
        private string lastAmount = string.Empty;
        #endregion

        #region 瑕疵与长度
        /// <summary>
        /// The binding source uses this same list instance. CompleteRolling stamps each entry with
        /// the roll's defect number before saving it, and GetNetLength makes one deduction per
        /// entry.
        /// </summary>
        private readonly List<OrderProductRollingDefectInfo> defectItems = new List<OrderProductRollingDefectInfo>();
        /// <summary>
        /// setSpectitonValue draws these defects, and the furthest defect end becomes the roll
        /// length it passes to the roll view.
        /// </summary>
        private readonly List<DefectData> defectDataList = new List<DefectData>();
        /// <summary>
        /// 卷图：GDIRolling 为 "0" 时整卷（GDIRolling），"1-x" 时 x 长的标尺窗口（GDIRollingNew）
        /// </summary>
        private readonly GDIRollParent rollView = CommonConfig.GDIRolling[0] == "0" ? (GDIRollParent)new GDIRolling() : new GDIRollingNew(Convert.ToInt32(CommonConfig.GDIRolling[1]));
        private NoteDefectMes defectNote = new NoteDefectMes(string.Empty, ResourceStringProvider.GetString(-170714658), ResourceStringProvider.GetString(-170714679), ResourceStringProvider.GetString(-170714679));
        /// <summary>
        /// EvaluateGrade uses this as P in the grade formula, and CompleteRolling saves it as
        /// TotalAssignedPoints.
        /// </summary>
        private int totalPoints;
        private int inputStep;
        private bool hasEditedLength;
        private decimal meterOffset;
        /// <summary>
        /// Set to the counted length on each tick while counting runs.
        /// </summary>
        private decimal lengthLimit;
        private decimal prevLength;
        private decimal buyLength;
        private decimal sumLength;
        private decimal? rollKm;
        #endregion

        private readonly OrderProductRolling productRolling = new OrderProductRolling();
        private readonly RollingDefectIdGenerator rollingDefectIdGenerator = new RollingDefectIdGenerator();
        private readonly SyncWorker syncWorker = new SyncWorker();
        private SerialPort serialPort = new SerialPort();
        private ExportDrive exportDrive;
        private readonly Devices.Camera camera = new Devices.Camera();

        /// <summary>
        /// 导出盘：Name 为其根目录（以分隔符结尾）
        /// </summary>
        private sealed class ExportDrive
        {
            /// <summary>
            /// FindExportDrive sets this with trailing slashes trimmed and one directory separator
            /// added back.
            /// </summary>
            public string Name;
        }

        #region 计米
        /// <summary>ReceiveMethod 1：ComFactory 按 ComKey 选的计米器（串口）</summary>
        private IComCls meterCom;
        /// <summary>ReceiveMethod 3：socket 计米（ReceiveClient）</summary>
        private ReceiveClient meterClient;
        /// <summary>计米器最近的读数（计米线程写入）</summary>
        private string meterText = "0";
        /// <summary>本卷开始时的计米器读数</summary>
        private decimal meterZero;
        /// <summary>上一秒的长度，用于计算速度</summary>
        private decimal tickLength;
        /// <summary>
        /// Starts true, so counting runs from the first tick. While it is false, OnIdleTimerTick
        /// keeps the shown length unchanged.
        /// </summary>
        private bool isRunning = true;
        /// <summary>自模拟（ReceiveMethod 2）每秒走布长度</summary>
        private const decimal SimulatedLengthPerSecond = 1M;
        #endregion

        private OrderProductRolling RollingService
        {
            get { return productRolling; }
        }

        /// <summary>
        /// KeyPreview makes HandleKeyDown see keys before the focused control does. The grid also
        /// gets OnGridKeyDown for its navigation keys. The roll view fills the bottom panel.
        /// </summary>
        public DefectEntryForm()
        {
            InitializeComponent();
            KeyPreview = true;
            KeyDown += HandleKeyDown;
            defectGrid.KeyDown += OnGridKeyDown;
            defectBindingSource.DataSource = defectItems;
            rollView.Dock = DockStyle.Fill;
            bottomLinePanel.Controls.Add(rollView);
        }

        /// <summary>
        /// 显示订单并开始一卷
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // SelectedValue is set to BatchNo before SaveRollNo(false), the same way
            // ProcessDefects sets it to the machine number. The form then shows the resulting
            // lastRollNo in machineNoBox.
            LoadOrderDisplay();
            ResetRollForm();
            batchTextBox.Text = BatchNo;
            SelectedValue = BatchNo;
            SaveRollNo(false);
            machineNoBox.Text = lastRollNo;
        }

        /// <summary>
        /// 每秒：计数中时取新长度（自模拟走布，或计米器读数减本卷起点），显示长度（totalWeightBox）与每分钟速度
        /// </summary>
        private void OnIdleTimerTick(object sender, EventArgs e)
        {
            decimal length;
            // Starts from the length on screen, or 0 if that does not parse. While paused, that
            // length is kept and the speed shown falls to 0.
            decimal.TryParse(GetCurrentLength(), out length);
            if (isRunning)
            {
                // Example: with ReceiveMethod "2" and 12 shown, the next tick shows 13. With a
                // meter, a reading of 112.5 against a meterZero of 100 shows 12.5.
                length = CommonConfig.ReceiveMethod == "2" ? length + SimulatedLengthPerSecond : ReadMeter() - meterZero;
                totalWeightBox.Text = length.ToString();
                lengthLimit = length;
            }
            // Speed is the growth since the last tick times 60, so 12 followed by 12.5 shows 30. A
            // fall in length, such as after a reset, is clamped to 0.
            ShowSpeed((double)Math.Max(0M, length - tickLength) * 60);
            tickLength = length;
        }

        /// <summary>
        /// 计米器读数中的数字（DefaultCom 送 "12.5"，ReceiveClient 送 "12.5m "）
        /// </summary>
        private decimal ReadMeter()
        {
            decimal value;
            // Takes the first signed decimal number in the text, so "12.5m " gives 12.5. Null, or
            // text with no number, gives an empty match; TryParse fails on it and the result is 0.
            decimal.TryParse(Regex.Match(meterText ?? string.Empty, @"-?\d+(\.\d+)?").Value, out value);
            return value;
        }

        private void OnMeterReading(object sender, EventArgs e)
        {
            // A sender that is not a string sets meterText to null, which ReadMeter reads as 0.
            meterText = sender as string;
        }

        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
        }

        private void OnMinuteTimerTick(object sender, EventArgs e)
        {
        }

        private void OnRetryTimerTick(object sender, EventArgs e)
        {
        }

        private void OnSummaryGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        #region 卷布参数
        /// <summary>
        /// 属性名，如 q => rollArgument.Width 得 "Width"
        /// </summary>
        private string GetMemberName(Expression<Func<string, string>> expression)
        {
            // Works only when the lambda body is a plain member access; any other shape makes the
            // cast throw InvalidCastException. The lambda's parameter is never used.
            return ((MemberExpression)expression.Body).Member.Name;
        }

        private string GetPropertyName(Expression<Func<string, string>> expression)
        {
            return GetMemberName(expression);
        }

        /// <summary>
        /// 将值写入卷布参数的同名属性
        /// </summary>
        private void UpdateArgument(int index, string memberName, ref string value)
        {
            // GetProperty returns null for an unknown name, so a wrong member name throws
            // NullReferenceException here. The property must be writable and accept a string, or
            // SetValue throws.
            typeof(RollArgumentInfo).GetProperty(memberName).SetValue(rollArgument, value, null);
        }

        private void UpdateRollArgument(int index, string memberName, ref string value)
        {
            UpdateArgument(index, memberName, ref value);
        }

        private void SaveRollArgument(int index, string memberName, ref string value)
        {
            UpdateArgument(index, memberName, ref value);
        }
        #endregion

        #region 单位
        private string GetWidthUnit()
        {
            return widthUnitText;
        }

        private string GetWidthCaption()
        {
            return widthUnitText;
        }

        private string getWidthUnit()
        {
            return widthUnitText;
        }

        private string GetLengthUnit()
        {
            return unitText;
        }

        private string GetSkewUnit()
        {
            return cmUnitText;
        }

        private string GetBatchDiffUnit()
        {
            return batchGradeText;
        }

        private string GetBatchDiffCaption()
        {
            return batchGradeText;
        }

        private string GetWeightUnit()
        {
            return weightUnitText;
        }

        /// <summary>
        /// 瑕疵长度的单位：订单的长度单位
        /// </summary>
        private string getDefectLengthUnit()
        {
            return unitText;
        }

        /// <summary>
        /// 卷图上位置与长度的单位：订单的长度单位
        /// </summary>
        private string getstdUnit()
        {
            return unitText;
        }
        #endregion

        /// <summary>
        /// 卷图：重画全部瑕疵，标出检验位置（该位置起的瑕疵绿色）；卷长取最远的瑕疵末端
        /// </summary>
        private void setSpectitonValue(double position)
        {
            rollView.SelectPosition = position;
            // The dictionary always has a single key, the roll length. With no defects,
            // DefaultIfEmpty makes that key the inspected position itself.
            rollView.DefectDataList = new Dictionary<double, List<DefectData>> { { defectDataList.Select(d => d.StartPostion + d.Lenght).DefaultIfEmpty(position).Max(), defectDataList } };
        }

        private void setLengthDefect(bool isLengthDefect)
        {
        }

        /// <summary>
        /// 等级栏显示百码评分：Formula100CodeScore 中 P 为总扣分，L 为当前长度（米），W 为门幅（英寸）；未配置公式时显示总扣分
        /// </summary>
        private void EvaluateGrade(bool isShort)
        {
            string formula = CommonConfig.Formula100CodeScore;
            // With no formula configured, the grade label shows just the total points.
            if (formula == string.Empty)
            {
                gradeLabel.Text = totalPoints.ToString();
                return;
            }
            double length = Convert.ToDouble(GetCurrentLength()) * (GlobalVars.GetUnit(orderProduct.Unit) == "码" ? 0.9144 : 1);
            // Any width unit other than inches is taken as centimetres and divided by 2.54. For
            // example, 60 becomes about 23.62.
            double width = orderProduct.Width / (GlobalVars.GetWidthUnit(orderProduct.WidthUnit) == "英寸" ? 1 : 2.54);
            // Replacement is plain text, so every P, L and W in the formula is replaced, and the
            // formula cannot use these letters for anything else. Example: "P*3600/(L*W)" with 20
            // points, 50 yards (45.72 m) and 60 cm (23.622 in) gives 72000/1080, shown as 66.67.
            string expression = formula.Replace("P", totalPoints.ToString(CultureInfo.InvariantCulture)).Replace("L", length.ToString(CultureInfo.InvariantCulture)).Replace("W", width.ToString(CultureInfo.InvariantCulture));
            // DataTable.Compute evaluates the text as an expression. An invalid expression throws,
            // and a valid result is rounded to two decimal places.
            gradeLabel.Text = Math.Round(Convert.ToDouble(new DataTable().Compute(expression, null)), 2).ToString();
        }

        /// <summary>
        /// 关闭计米器串口
        /// </summary>
        private void closeCom()
        {
            if (serialPort.IsOpen)
                serialPort.Close();
            if (meterCom != null)
                meterCom.linkComClose();
        }

        /// <summary>
        /// 计米器（ReceiveMethod 1 串口，3 socket）开始一卷：首次连接，串口计米器清零，本卷从当前读数起计
        /// </summary>
        private void applyComData()
        {
            // Any ReceiveMethod other than "1" takes the socket branch. Each meter object is
            // created and connected only once per form, and later rolls reuse it.
            if (CommonConfig.ReceiveMethod == "1")
            {
                if (meterCom == null)
                {
                    meterCom = ComFactory.GetCom();
                    meterCom.linkInit();
                    meterCom.threadMeterEvent += OnMeterReading;
                    meterCom.linkCom();
                }
                // The reset runs for every roll. meterText is set to "0" at once, so the meterZero
                // read below is 0 and not the last roll's reading.
                meterCom.linkReset();
                meterText = "0";
            }
            else if (meterClient == null)
            {
                meterClient = new ReceiveClient();
                meterClient.ReceiveEvent += OnMeterReading;
                meterClient.Connect();
            }
            // For the socket meter, the zero is the latest reading received, so the roll counts
            // from wherever the meter currently stands.
            meterZero = ReadMeter();
        }

        /// <summary>
        /// 当前长度：界面显示的本卷长度
        /// </summary>
        private string GetCurrentLength()
        {
            return totalWeightBox.Text;
        }

        /// <summary>
        /// 速度（每分钟）显示在长度旁
        /// </summary>
        private void ShowSpeed(double speed)
        {
            // Shown with at most one decimal place: 12.5 shows as "12.5", 30 shows as "30".
            totalLengthBox.Text = speed.ToString("0.#");
        }

        /// <summary>
        /// 暂停计数：长度保持不变（如结卷确认时）
        /// </summary>
        private void PauseCounting()
        {
            isRunning = false;
        }

        /// <summary>
        /// 开始或停止计数
        /// </summary>
        private void SetRunning(bool running)
        {
            isRunning = running;
            // Stopping shows a speed of 0 at once, without waiting for the next tick.
            if (!running)
                ShowSpeed(0d);
        }

        #region 卷布数据
        /// <summary>
        /// 门幅：录入的，否则订单产品的
        /// </summary>
        private string GetWidth()
        {
            return editedWidth != string.Empty ? editedWidth : widthBox.Text;
        }

        private string GetWidthValue()
        {
            return GetWidth();
        }

        private string getWidth()
        {
            return GetWidth();
        }

        private string GetBatchDiff()
        {
            return batchDiffValue;
        }

        private string GetBatchDiffValue()
        {
            return GetBatchDiff();
        }

        private string GetWeight()
        {
            return editedWeight;
        }

        private string GetFilling()
        {
            return editedFilling;
        }

        private string GetBowedWeft()
        {
            return editedBowedWeft;
        }

        private string GetOriginalLength()
        {
            return editedOriginalLength;
        }

        /// <summary>
        /// 手感（汇总中的“打纬”）
        /// </summary>
        private string getBowedWeftDefect()
        {
            return editedTouch;
        }

        /// <summary>
        /// 缎长：订单产品的卷长
        /// </summary>
        private string getCurlyLength()
        {
            return orderProduct.CurlyLength ?? string.Empty;
        }

        /// <summary>
        /// 缎长的单位
        /// </summary>
        private string getCurlyLengthUnit()
        {
            return GetLengthUnit() ?? string.Empty;
        }

        private string getBatch_No()
        {
            return BatchNo;
        }

        private string getColor()
        {
            return orderProduct.Color ?? string.Empty;
        }

        /// <summary>
        /// 送米（加米）数：订单产品的损耗米数
        /// </summary>
        private decimal GetGiveMeter()
        {
            decimal giveMeter;
            // A null or non-numeric Loss gives 0.
            decimal.TryParse(orderProduct.Loss, out giveMeter);
            return giveMeter;
        }

        /// <summary>
        /// 成品等级
        /// </summary>
        private string GetFinishValue()
        {
            return gradeLabel.Text;
        }

        /// <summary>
        /// 结卷时确认的重量
        /// </summary>
        private void SetRollWeight(string weight)
        {
            // A null or empty weight leaves the earlier weight in place.
            if (string.IsNullOrEmpty(weight))
                return;
            UpdateArgument(0, GetMemberName(q => rollArgument.Roll_weight), ref weight);
            editedWeight = weight;
        }
        #endregion


        /// <summary>
        /// A key is allowed in a state when the state's command limit (STATUS_VALUE = the enum value) lists its key code.
        /// </summary>
        private bool CheckCommandAllowed(LimitCommandEnum command, string keyName)
        {
            OrderDefectLimitInfo limit = new OrderDefectLimit().GetOrderDefectLimitByStatusValue((int)command);
            // Makes two lookups: the limit for the state's value, then that limit's items. Key
            // names must match exactly, and a state with no limit allows no keys.
            return limit != null && new OrderDefectLimitItem().GetOrderDefectLimitItemByLimitID(limit.ID).Any(item => item.KeyCode == keyName);
        }

        #region 结卷、下一卷
        /// <summary>
        /// 结卷：本卷（order_product_rolling，SYNCED=0）及其瑕疵（order_product_rolling_defect）存入数据库，成为当前卷
        /// </summary>
        private void CompleteRolling(string length, string finishValue, bool isSave)
        {
            // Values are read at call time. ExactLength is the length passed in, while
            // OldExactLength is the length on screen. Roll_weight is 0 when the weight is not
            // numeric.
            OrderProductRollingInfo rolling = new OrderProductRollingInfo
            {
                RollingDefectNo = rollingDefectNoBox.Text,
                OrderProductID = orderProduct.OrderProductID,
                OrderNumber = orderProduct.OrderNum,
                ProductNumber = orderProduct.ProductNumber,
                ProductName = orderProduct.ProductName,
                BatchNo = BatchNo,
                RollNo = lastRollNo,
                Color = orderProduct.Color,
                OriginalLength = GetOriginalLength(),
                ExactWeight = GetWeight(),
                ExactLength = length,
                OldExactLength = GetCurrentLength(),
                Width = GetWidth(),
                TotalAssignedPoints = totalPoints.ToString(),
                FinishProductsGrade = finishValue,
                Status = 1,
                AccountID = XmlInitConfig.CompanyNameID.ToString(),
                LengthUnit = orderProduct.Unit,
                WeightUnit = weightUnitText,
                WidthUnit = widthUnitText,
                Roll_weight = GlobalVars.IsNumber(GetWeight()) ? Convert.ToDouble(GetWeight()) : 0,
                Batch_Diff = GetBatchDiff(),
                Touch = editedTouch,
                Synced = 0,
                UserName = GlobalVars.sysUserInfo.Username,
                Specifications = orderProduct.Specifications,
                MachineNo = MachineNo,
                CheckType = checkType,
                GiveMeter = GetGiveMeter().ToString(),
                NetLength = GetNetLength(length)
            };
            // When isSave is false nothing is written, but the record still becomes
            // CurrentRolling.
            if (isSave)
            {
                new Core.Dao.Imp.OrderProductRollingDao().CreateOrderProductRolling(rolling);
                OrderProductRollingDefect rollingDefect = new OrderProductRollingDefect();
                foreach (OrderProductRollingDefectInfo defect in defectItems)
                {
                    // Each defect is given the roll's defect number before it is written, and this
                    // number links it to the roll.
                    defect.RollingDefectNO = rolling.RollingDefectNo;
                    rollingDefect.CreateOrderProductRollingDefect(defect);
                }
            }
            CurrentRolling = rolling;
        }

        /// <summary>
        /// 打卷净长度 = 打卷长度 - 按扣分减米数标准（DeductionCriteria，如 3分-0.5）扣除的长度
        /// </summary>
        private string GetNetLength(string length)
        {
            // A non-numeric length starts at 0, so the result can be negative. Example: length
            // "50" with two defects whose Points map to 0.5 gives 49. Defects whose Points are
            // null or missing from the table deduct nothing.
            double net = GlobalVars.IsNumber(length) ? Convert.ToDouble(length) : 0;
            foreach (OrderProductRollingDefectInfo defect in defectItems)
            {
                double cut;
                if (defect.Points != null && CommonConfig.DeductionCriteria.TryGetValue(defect.Points, out cut))
                    net -= cut;
            }
            return net.ToString();
        }

        /// <summary>
        /// 长度由计米得来（未手工录入分段长度）
        /// </summary>
        private bool IsAutomatic()
        {
            return !hasEditedLength;
        }

        /// <summary>
        /// 结卷长度超过预警米数（WarningLength）
        /// </summary>
        private bool IsLengthExceeded()
        {
            decimal warningLength;
            // Returns false when there is no current roll or WarningLength is not a number. An
            // ExactLength that is not a decimal makes Convert.ToDecimal throw.
            return CurrentRolling != null && decimal.TryParse(CommonConfig.WarningLength, out warningLength) && Convert.ToDecimal(CurrentRolling.ExactLength) > warningLength;
        }

        /// <summary>
        /// 本卷重新开始：瑕疵、长度清零，卷号不变
        /// </summary>
        private void ReloadRolling()
        {
            // CurrentRolling is cleared first, so ThreadDnRoll and PrintRollLabel no longer see
            // the old roll.
            CurrentRolling = null;
            ResetRollForm();
            ResetInput();
        }

        /// <summary>
        /// 恢复录入：计时、计数继续，焦点回到瑕疵表
        /// </summary>
        private void ResetInput()
        {
            idleTimer.Enabled = true;
            SetRunning(true);
            defectGrid.Focus();
        }

        /// <summary>
        /// 下一卷：无当前卷，每卷的重量、原长重新录入，逐项询问每卷的数据（ProcessDefects）
        /// </summary>
        private void PrepareNextRoll()
        {
            CurrentRolling = null;
            // Only weight and original length are cleared here; width, touch and batch diff are
            // not cleared before ProcessDefects asks again.
            editedWeight = string.Empty;
            editedOriginalLength = string.Empty;
            ProcessDefects();
        }

        /// <summary>
        /// 重新读取所选订单产品并显示
        /// </summary>
        private void LoadOrderProduct()
        {
            // Reloads the order product by ID, so values changed in the database since the form
            // opened are shown.
            orderProduct = new OrderProducts().GetOrderProducts(SelectedOrderProduct.OrderProductID);
            LoadOrderDisplay();
            batchTextBox.Text = BatchNo;
        }
        #endregion

        /// <summary>
        /// 从数据库取这一卷（当前卷，否则界面上的卷瑕疵号）的最新数据为当前卷，供打印标签
        /// </summary>
        private void ThreadDnRoll()
        {
            // Looks up CurrentRolling's number, or the number in the box when there is no current
            // roll. If nothing is found, the current roll stays as it was.
            OrderProductRollingInfo rolling = new RalleRo.Core.Dao.Imp.OrderProductRollingDao().GetOrderProductRolling(CurrentRolling != null ? CurrentRolling.RollingDefectNO : rollingDefectNoBox.Text);
            if (rolling != null)
                CurrentRolling = rolling;
        }

        /// <summary>
        /// 当前卷的标签：模板（订单的，否则 PrintTemplets 的第一个）填入卷、瑕疵与订单，转为图片交打印机（LabelPrinter，PrintCount 份）
        /// </summary>
        private void PrintRollLabel()
        {
            if (CurrentRolling == null)
                return;
            int code;
            string message;
            // Always passes the first PrintTemplets entry. A non-zero code shows the message, and
            // nothing is printed.
            string wordPath = SampleToImage.GetImage(CurrentRolling, out code, out message, CommonConfig.PrintTemplets[0]);
            if (code != 0)
                new MessageDialog(message).ShowDialog();
            else
                SampleToImage.PrintRolling(wordPath);
        }
        /// <summary>
        /// 操作日志
        /// </summary>
        private void WriteOperationLog(string action, string detail)
        {
            LogTool.WriteSysLog(action + " " + detail);
        }
        /// <summary>
        /// 导出、导入所用的盘：设置 ExportFolder 的文件夹，否则第一个就绪的可移动盘（U盘）
        /// </summary>
        private bool FindExportDrive()
        {
            string root = CommonConfig.ExportFolder;
            if (root == string.Empty)
                root = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable && d.IsReady).Select(d => d.Name).FirstOrDefault();
            // Example: "D:\Out\" becomes "D:\Out" plus the separator. An empty root or a missing
            // folder sets exportDrive to null and returns false.
            exportDrive = !string.IsNullOrEmpty(root) && Directory.Exists(root) ? new ExportDrive { Name = root.TrimEnd('\\', '/') + Path.DirectorySeparatorChar } : null;
            return exportDrive != null;
        }

        /// <summary>
        /// 拍照：存为 AppFolder\Capture\卷瑕疵号_时分秒毫秒.png；相机未开始时不拍
        /// </summary>
        private void CaptureImage()
        {
            using (System.Drawing.Bitmap frame = camera.Capture())
            {
                // A null frame means nothing is saved.
                if (frame == null)
                    return;
                string folder = Path.Combine(Application.StartupPath, GlobalVars.AppFolder, "Capture");
                // CreateDirectory does nothing when the folder already exists, so every capture
                // can call it.
                Directory.CreateDirectory(folder);
                // The name is the roll's defect number from the box plus the time down to
                // milliseconds.
                frame.Save(Path.Combine(folder, rollingDefectNoBox.Text + "_" + DateTime.Now.ToString("HHmmssfff") + ".png"), System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        private void StartCapture()
        {
            camera.Start();
        }

        private void StopCapture()
        {
            camera.Stop();
        }
        /// <summary>
        /// 服务器的卷号本地已用过：上传未同步的卷，让服务器知道本机用过的卷号
        /// </summary>
        private void globalListener()
        {
            // Sets TryCount to 0 before the upload starts.
            SyncTool.TryCount = 0;
            SyncTool.UploadCurlyInfoNew("unload");
        }
    }
}
