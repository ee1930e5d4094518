using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using ConfigControl;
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

        private bool IsSyncEnabled;
        private bool isRefreshNeeded;
        private string pendingNote = string.Empty;

        #region 卷号与卷布参数
        private string BatchNo = string.Empty;
        private string MachineNo = string.Empty;
        private string SelectedValue = string.Empty;
        private string batchNoSuffix = string.Empty;
        private string lastRollNo = string.Empty;
        private RollArgumentInfo rollArgument = new RollArgumentInfo();
        private string editedWidth = string.Empty;
        private string editedTouch = string.Empty;
        private string editedWeight = string.Empty;
        private string weightValue = string.Empty;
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
        private readonly List<OrderProductRollingDefectInfo> defectItems = new List<OrderProductRollingDefectInfo>();
        private readonly List<DefectData> defectDataList = new List<DefectData>();
        private NoteDefectMes defectNote = new NoteDefectMes(string.Empty, ResourceStringProvider.GetString(-170714658), ResourceStringProvider.GetString(-170714679), ResourceStringProvider.GetString(-170714679));
        private int totalPoints;
        private int inputStep;
        private bool hasEditedLength;
        private decimal meterOffset;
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
        private DriveInfo exportDrive;

        private OrderProductRolling RollingService
        {
            get { return productRolling; }
        }

        public DefectEntryForm()
        {
            InitializeComponent();
            KeyPreview = true;
            KeyDown += HandleKeyDown;
            defectGrid.KeyDown += OnGridKeyDown;
            defectBindingSource.DataSource = defectItems;
        }

        /// <summary>
        /// 显示订单并开始一卷
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            LoadOrderDisplay();
            ResetRollForm();
            batchTextBox.Text = BatchNo;
        }

        private void OnIdleTimerTick(object sender, EventArgs e)
        {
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
        #endregion

        /// <summary>
        /// 卷图上的检验位置
        /// </summary>
        private void setSpectitonValue(double position)
        {
        }

        private void setLengthDefect(bool isLengthDefect)
        {
        }

        private void closeCom()
        {
            if (serialPort.IsOpen)
                serialPort.Close();
        }

        private string GetCurrentLength() { throw new NotImplementedException(); }
        private string GetWidth() { throw new NotImplementedException(); }
        private string GetWidthValue() { throw new NotImplementedException(); }
        private string getWidth() { throw new NotImplementedException(); }
        private string GetBatchDiff() { throw new NotImplementedException(); }
        private string GetBatchDiffValue() { throw new NotImplementedException(); }
        private string GetWeight() { throw new NotImplementedException(); }
        private string GetFilling() { throw new NotImplementedException(); }
        private string GetBowedWeft() { throw new NotImplementedException(); }
        private string GetOriginalLength() { throw new NotImplementedException(); }
        private string GetDefectUnit() { throw new NotImplementedException(); }
        private string getDefectLengthUnit() { throw new NotImplementedException(); }
        private string getstdUnit() { throw new NotImplementedException(); }
        private decimal GetGiveMeter() { throw new NotImplementedException(); }
        private string GetFinishValue() { throw new NotImplementedException(); }
        private string getBowedWeftDefect() { throw new NotImplementedException(); }
        private string getIsMetres() { throw new NotImplementedException(); }
        private string getCurlyLength() { throw new NotImplementedException(); }
        private string getBatch_No() { throw new NotImplementedException(); }
        private string getColor() { throw new NotImplementedException(); }
        private void ShowGridPosition(double position) { throw new NotImplementedException(); }
        private void EvaluateGrade(bool isShort) { throw new NotImplementedException(); }

        /// <summary>
        /// A key is allowed in a state when the state's command limit (STATUS_VALUE = the enum value) lists its key code.
        /// </summary>
        private bool CheckCommandAllowed(LimitCommandEnum command, string keyName)
        {
            OrderDefectLimitInfo limit = new OrderDefectLimit().GetOrderDefectLimitByStatusValue((int)command);
            return limit != null && new OrderDefectLimitItem().GetOrderDefectLimitItemByLimitID(limit.ID).Any(item => item.KeyCode == keyName);
        }

        private void CompleteRolling(string length, string finishValue, bool isSave) { throw new NotImplementedException(); }
        private void SetRollWeight(string weight) { throw new NotImplementedException(); }
        private bool IsAutomatic() { throw new NotImplementedException(); }
        private bool IsLengthExceeded() { throw new NotImplementedException(); }
        private void ShowSpeed(double speed) { throw new NotImplementedException(); }
        private void PauseCounting() { throw new NotImplementedException(); }
        private void SetRunning(bool isRunning) { throw new NotImplementedException(); }
        private void ReloadRolling() { throw new NotImplementedException(); }
        private void ResetInput() { throw new NotImplementedException(); }
        private void PrepareNextRoll() { throw new NotImplementedException(); }
        private void LoadOrderProduct() { throw new NotImplementedException(); }
        private void ThreadDnRoll() { throw new NotImplementedException(); }
        private void PrintRollLabel() { throw new NotImplementedException(); }
        private void WriteOperationLog(string action, string detail) { throw new NotImplementedException(); }
        private bool FindExportDrive() { throw new NotImplementedException(); }
        private void CaptureImage() { throw new NotImplementedException(); }
        private void StartCapture() { throw new NotImplementedException(); }
        private void StopCapture() { throw new NotImplementedException(); }
        private void applyComData() { throw new NotImplementedException(); }
        private void globalListener() { throw new NotImplementedException(); }
    }
}
