using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRo
{
public sealed partial class DefectEntryForm : BaseForm
{
    /// <summary>
    /// Builds the layout; the three timers and the print document are created here.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefectEntryForm));
        this.mainPanel = new System.Windows.Forms.Panel();
        this.bottomLinePanel = new System.Windows.Forms.Panel();
        this.headerPanel = new System.Windows.Forms.Panel();
        this.titleLabel = new System.Windows.Forms.Label();
        this.logoPanel = new System.Windows.Forms.Panel();
        this.topPanel = new System.Windows.Forms.Panel();
        this.currentRollPanel = new System.Windows.Forms.Panel();
        this.currentRollBox = new System.Windows.Forms.TextBox();
        this.currentRollLabel = new System.Windows.Forms.Label();
        this.totalCountPanel = new System.Windows.Forms.Panel();
        this.totalCountBox = new System.Windows.Forms.TextBox();
        this.totalCountLabel = new System.Windows.Forms.Label();
        this.summaryGridPanel = new System.Windows.Forms.Panel();
        this.summaryGrid = new System.Windows.Forms.DataGridView();
        this.summaryNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.summaryValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.summaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.spacerPanel = new System.Windows.Forms.Panel();
        this.totalDefectPanel = new System.Windows.Forms.Panel();
        this.totalDefectBox = new System.Windows.Forms.TextBox();
        this.totalDefectLabel = new System.Windows.Forms.Label();
        this.gradePanel = new System.Windows.Forms.Panel();
        this.gradeLabel = new System.Windows.Forms.Label();
        this.gradeTitleLabel = new System.Windows.Forms.Label();
        this.secondRowPanel = new System.Windows.Forms.Panel();
        this.labelTwoBox = new System.Windows.Forms.TextBox();
        this.labelOneBox = new System.Windows.Forms.TextBox();
        this.labelThreeBox = new System.Windows.Forms.TextBox();
        this.secondRowTitleBox = new System.Windows.Forms.TextBox();
        this.firstLengthBox = new System.Windows.Forms.TextBox();
        this.rollNoBox = new System.Windows.Forms.TextBox();
        this.pieceCountBox = new System.Windows.Forms.TextBox();
        this.firstRowPanel = new System.Windows.Forms.Panel();
        this.firstRowTitleBox = new System.Windows.Forms.TextBox();
        this.totalWeightBox = new System.Windows.Forms.TextBox();
        this.labelFourBox = new System.Windows.Forms.TextBox();
        this.totalLengthBox = new System.Windows.Forms.TextBox();
        this.resultBox = new System.Windows.Forms.TextBox();
        this.resultBackgroundBox = new System.Windows.Forms.TextBox();
        this.labelFiveBox = new System.Windows.Forms.TextBox();
        this.detailPanel = new System.Windows.Forms.Panel();
        this.printTemplateLabel = new System.Windows.Forms.Label();
        this.printTemplateTitleLabel = new System.Windows.Forms.Label();
        this.extraBox = new System.Windows.Forms.TextBox();
        this.extraLabel = new System.Windows.Forms.Label();
        this.machineNoBox = new System.Windows.Forms.TextBox();
        this.machineNoLabel = new System.Windows.Forms.Label();
        this.batchTextBox = new System.Windows.Forms.TextBox();
        this.batchLabel = new System.Windows.Forms.Label();
        this.styleNoBox = new System.Windows.Forms.TextBox();
        this.styleNoLabel = new System.Windows.Forms.Label();
        this.unitBox = new System.Windows.Forms.TextBox();
        this.curlyLengthBox = new System.Windows.Forms.TextBox();
        this.curlyLengthLabel = new System.Windows.Forms.Label();
        this.specificationsBox = new System.Windows.Forms.TextBox();
        this.noteBox = new System.Windows.Forms.TextBox();
        this.contentsBox = new System.Windows.Forms.TextBox();
        this.widthBox = new System.Windows.Forms.TextBox();
        this.weightBox = new System.Windows.Forms.TextBox();
        this.productNumberBox = new System.Windows.Forms.TextBox();
        this.productNameBox = new System.Windows.Forms.TextBox();
        this.customerNameBox = new System.Windows.Forms.TextBox();
        this.customerLabel = new System.Windows.Forms.Label();
        this.weightUnitBox = new System.Windows.Forms.TextBox();
        this.contentsLabel = new System.Windows.Forms.Label();
        this.widthUnitBox = new System.Windows.Forms.TextBox();
        this.productNameLabel = new System.Windows.Forms.Label();
        this.rollingDefectNoBox = new System.Windows.Forms.TextBox();
        this.colorBox = new System.Windows.Forms.TextBox();
        this.rollingDefectNoLabel = new System.Windows.Forms.Label();
        this.specificationsLabel = new System.Windows.Forms.Label();
        this.noteLabel = new System.Windows.Forms.Label();
        this.productNumberLabel = new System.Windows.Forms.Label();
        this.colorLabel = new System.Windows.Forms.Label();
        this.orderNumBox = new System.Windows.Forms.TextBox();
        this.widthLabel = new System.Windows.Forms.Label();
        this.orderNumLabel = new System.Windows.Forms.Label();
        this.weightLabel = new System.Windows.Forms.Label();
        this.hintLabel = new System.Windows.Forms.Label();
        this.footerPanel = new System.Windows.Forms.Panel();
        this.statusDetailLabel = new System.Windows.Forms.Label();
        this.statusMessageLabel = new System.Windows.Forms.Label();
        this.statusIconLabel = new System.Windows.Forms.Label();
        this.statusTitleLabel = new System.Windows.Forms.Label();
        this.errorLabel = new System.Windows.Forms.Label();
        this.companyNameEnLabel = new System.Windows.Forms.Label();
        this.companyNameCnLabel = new System.Windows.Forms.Label();
        this.infoLabel = new System.Windows.Forms.Label();
        this.windingVendorLabel = new System.Windows.Forms.Label();
        this.windingVendorTitleLabel = new System.Windows.Forms.Label();
        this.lengthMeasurerVendorLabel = new System.Windows.Forms.Label();
        this.windingModelLabel = new System.Windows.Forms.Label();
        this.lengthMeasurerVendorTitleLabel = new System.Windows.Forms.Label();
        this.windingModelTitleLabel = new System.Windows.Forms.Label();
        this.lengthMeasurerModelLabel = new System.Windows.Forms.Label();
        this.windingNoLabel = new System.Windows.Forms.Label();
        this.lengthMeasurerModelTitleLabel = new System.Windows.Forms.Label();
        this.windingNoTitleLabel = new System.Windows.Forms.Label();
        this.gridPanel = new System.Windows.Forms.Panel();
        this.historyPanel = new System.Windows.Forms.Panel();
        this.summaryBox = new System.Windows.Forms.TextBox();
        this.historyTitleLabel = new System.Windows.Forms.Label();
        this.historyGrid = new System.Windows.Forms.DataGridView();
        this.historyColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.historyColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.historyColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.historyColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.historyColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.defectGrid = new System.Windows.Forms.DataGridView();
        this.defectColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.defectColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.defectColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.defectColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.defectColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.defectColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.defectColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.defectBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.outputLabel = new System.Windows.Forms.Label();
        this.firstStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.secondStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.thirdStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.idleTimer = new System.Windows.Forms.Timer(this.components);
        this.printDocument = new System.Drawing.Printing.PrintDocument();
        this.refreshTimer = new System.Windows.Forms.Timer(this.components);
        this.minuteTimer = new System.Windows.Forms.Timer(this.components);
        this.retryTimer = new System.Windows.Forms.Timer(this.components);
        this.mainPanel.SuspendLayout();
        this.headerPanel.SuspendLayout();
        this.topPanel.SuspendLayout();
        this.currentRollPanel.SuspendLayout();
        this.totalCountPanel.SuspendLayout();
        this.summaryGridPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.summaryGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.summaryBindingSource)).BeginInit();
        this.totalDefectPanel.SuspendLayout();
        this.gradePanel.SuspendLayout();
        this.secondRowPanel.SuspendLayout();
        this.firstRowPanel.SuspendLayout();
        this.detailPanel.SuspendLayout();
        this.footerPanel.SuspendLayout();
        this.gridPanel.SuspendLayout();
        this.historyPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.historyGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.defectGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.defectBindingSource)).BeginInit();
        this.SuspendLayout();
        // 
        // mainPanel
        // 
        this.mainPanel.Controls.Add(this.bottomLinePanel);
        this.mainPanel.Controls.Add(this.headerPanel);
        this.mainPanel.Controls.Add(this.topPanel);
        this.mainPanel.Controls.Add(this.detailPanel);
        this.mainPanel.Controls.Add(this.hintLabel);
        this.mainPanel.Controls.Add(this.footerPanel);
        this.mainPanel.Controls.Add(this.gridPanel);
        this.mainPanel.Controls.Add(this.outputLabel);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point(0, 0);
        this.mainPanel.Name = ResourceStringProvider.xr(-170719773);
        this.mainPanel.Size = new System.Drawing.Size(1366, 768);
        this.mainPanel.TabIndex = 0;
        // 
        // bottomLinePanel
        // 
        this.bottomLinePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.bottomLinePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.bottomLinePanel.Location = new System.Drawing.Point(0, 623);
        this.bottomLinePanel.Name = ResourceStringProvider.xr(-170713539);
        this.bottomLinePanel.Size = new System.Drawing.Size(1366, 73);
        this.bottomLinePanel.TabIndex = 63;
        // 
        // headerPanel
        // 
        this.headerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(126)))), ((int)(((byte)(0)))));
        this.headerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.headerPanel.Controls.Add(this.titleLabel);
        this.headerPanel.Controls.Add(this.logoPanel);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = ResourceStringProvider.xr(-170713581);
        this.headerPanel.Size = new System.Drawing.Size(1366, 36);
        this.headerPanel.TabIndex = 60;
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.titleLabel.ForeColor = System.Drawing.SystemColors.Window;
        this.titleLabel.Location = new System.Drawing.Point(131, 5);
        this.titleLabel.Name = ResourceStringProvider.xr(-170713600);
        this.titleLabel.Size = new System.Drawing.Size(267, 25);
        this.titleLabel.TabIndex = 102;
        this.titleLabel.Text = ResourceStringProvider.xr(-170713586);
        // 
        // logoPanel
        // 
        this.logoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.logoPanel.Dock = System.Windows.Forms.DockStyle.Left;
        this.logoPanel.Location = new System.Drawing.Point(0, 0);
        this.logoPanel.Name = ResourceStringProvider.xr(-170712623);
        this.logoPanel.Size = new System.Drawing.Size(131, 36);
        this.logoPanel.TabIndex = 101;
        // 
        // topPanel
        // 
        this.topPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        this.topPanel.Controls.Add(this.currentRollPanel);
        this.topPanel.Controls.Add(this.totalCountPanel);
        this.topPanel.Controls.Add(this.summaryGridPanel);
        this.topPanel.Controls.Add(this.spacerPanel);
        this.topPanel.Controls.Add(this.totalDefectPanel);
        this.topPanel.Controls.Add(this.gradePanel);
        this.topPanel.Controls.Add(this.secondRowPanel);
        this.topPanel.Controls.Add(this.firstRowPanel);
        this.topPanel.Location = new System.Drawing.Point(301, 44);
        this.topPanel.Name = ResourceStringProvider.xr(-170712609);
        this.topPanel.Size = new System.Drawing.Size(1061, 154);
        this.topPanel.TabIndex = 51;
        // 
        // currentRollPanel
        // 
        this.currentRollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.currentRollPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
        this.currentRollPanel.Controls.Add(this.currentRollBox);
        this.currentRollPanel.Controls.Add(this.currentRollLabel);
        this.currentRollPanel.Location = new System.Drawing.Point(875, 9);
        this.currentRollPanel.Name = ResourceStringProvider.xr(-170712627);
        this.currentRollPanel.Size = new System.Drawing.Size(178, 65);
        this.currentRollPanel.TabIndex = 73;
        // 
        // currentRollBox
        // 
        this.currentRollBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
        this.currentRollBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
        this.currentRollBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.currentRollBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 15F);
        this.currentRollBox.ForeColor = System.Drawing.Color.Black;
        this.currentRollBox.Location = new System.Drawing.Point(96, 19);
        this.currentRollBox.Name = ResourceStringProvider.xr(-170712645);
        this.currentRollBox.Size = new System.Drawing.Size(78, 27);
        this.currentRollBox.TabIndex = 67;
        this.currentRollBox.Text = ResourceStringProvider.xr(-170712657);
        this.currentRollBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // currentRollLabel
        // 
        this.currentRollLabel.AutoSize = true;
        this.currentRollLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 15F);
        this.currentRollLabel.Location = new System.Drawing.Point(8, 19);
        this.currentRollLabel.Name = ResourceStringProvider.xr(-170712678);
        this.currentRollLabel.Size = new System.Drawing.Size(92, 27);
        this.currentRollLabel.TabIndex = 62;
        this.currentRollLabel.Text = ResourceStringProvider.xr(-170712696);
        // 
        // totalCountPanel
        // 
        this.totalCountPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.totalCountPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
        this.totalCountPanel.Controls.Add(this.totalCountBox);
        this.totalCountPanel.Controls.Add(this.totalCountLabel);
        this.totalCountPanel.Location = new System.Drawing.Point(875, 77);
        this.totalCountPanel.Name = ResourceStringProvider.xr(-170712713);
        this.totalCountPanel.Size = new System.Drawing.Size(178, 65);
        this.totalCountPanel.TabIndex = 72;
        // 
        // totalCountBox
        // 
        this.totalCountBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
        this.totalCountBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.totalCountBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 15F);
        this.totalCountBox.ForeColor = System.Drawing.Color.Black;
        this.totalCountBox.Location = new System.Drawing.Point(96, 19);
        this.totalCountBox.Name = ResourceStringProvider.xr(-170712731);
        this.totalCountBox.Size = new System.Drawing.Size(78, 27);
        this.totalCountBox.TabIndex = 67;
        this.totalCountBox.Text = ResourceStringProvider.xr(-170712657);
        this.totalCountBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // totalCountLabel
        // 
        this.totalCountLabel.AutoSize = true;
        this.totalCountLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 15F);
        this.totalCountLabel.Location = new System.Drawing.Point(8, 19);
        this.totalCountLabel.Name = ResourceStringProvider.xr(-170712748);
        this.totalCountLabel.Size = new System.Drawing.Size(92, 27);
        this.totalCountLabel.TabIndex = 62;
        this.totalCountLabel.Text = ResourceStringProvider.xr(-170712766);
        // 
        // summaryGridPanel
        // 
        this.summaryGridPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.summaryGridPanel.BackColor = System.Drawing.SystemColors.Control;
        this.summaryGridPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.summaryGridPanel.Controls.Add(this.summaryGrid);
        this.summaryGridPanel.Location = new System.Drawing.Point(694, 200);
        this.summaryGridPanel.Name = ResourceStringProvider.xr(-170719792);
        this.summaryGridPanel.Size = new System.Drawing.Size(553, 457);
        this.summaryGridPanel.TabIndex = 61;
        this.summaryGridPanel.Visible = false;
        // 
        // summaryGrid
        // 
        this.summaryGrid.AllowUserToAddRows = false;
        this.summaryGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.summaryGrid.AutoGenerateColumns = false;
        this.summaryGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.summaryGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.summaryGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.summaryNameColumn,
        this.summaryValueColumn});
        this.summaryGrid.DataSource = this.summaryBindingSource;
        this.summaryGrid.Location = new System.Drawing.Point(0, 16);
        this.summaryGrid.Name = ResourceStringProvider.xr(-170712783);
        this.summaryGrid.ReadOnly = true;
        this.summaryGrid.RowHeadersVisible = false;
        this.summaryGrid.RowTemplate.Height = 23;
        this.summaryGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.summaryGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.summaryGrid.Size = new System.Drawing.Size(551, 439);
        this.summaryGrid.TabIndex = 46;
        this.summaryGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.OnSummaryGridCellFormatting);
        // 
        // summaryNameColumn
        // 
        this.summaryNameColumn.DataPropertyName = ResourceStringProvider.xr(-170712797);
        this.summaryNameColumn.FillWeight = 4.6F;
        this.summaryNameColumn.HeaderText = ResourceStringProvider.xr(-170712810);
        this.summaryNameColumn.Name = ResourceStringProvider.xr(-170716266);
        this.summaryNameColumn.ReadOnly = true;
        // 
        // summaryValueColumn
        // 
        this.summaryValueColumn.DataPropertyName = ResourceStringProvider.xr(-170712827);
        this.summaryValueColumn.FillWeight = 5.076141F;
        this.summaryValueColumn.HeaderText = ResourceStringProvider.xr(-170712839);
        this.summaryValueColumn.Name = ResourceStringProvider.xr(-170715653);
        this.summaryValueColumn.ReadOnly = true;
        // 
        // spacerPanel
        // 
        this.spacerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
        this.spacerPanel.Location = new System.Drawing.Point(866, 77);
        this.spacerPanel.Name = ResourceStringProvider.xr(-170712862);
        this.spacerPanel.Size = new System.Drawing.Size(0, 0);
        this.spacerPanel.TabIndex = 71;
        // 
        // totalDefectPanel
        // 
        this.totalDefectPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.totalDefectPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
        this.totalDefectPanel.Controls.Add(this.totalDefectBox);
        this.totalDefectPanel.Controls.Add(this.totalDefectLabel);
        this.totalDefectPanel.Location = new System.Drawing.Point(694, 77);
        this.totalDefectPanel.Name = ResourceStringProvider.xr(-170712849);
        this.totalDefectPanel.Size = new System.Drawing.Size(178, 65);
        this.totalDefectPanel.TabIndex = 70;
        // 
        // totalDefectBox
        // 
        this.totalDefectBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
        this.totalDefectBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.totalDefectBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 15F);
        this.totalDefectBox.ForeColor = System.Drawing.Color.Black;
        this.totalDefectBox.Location = new System.Drawing.Point(87, 20);
        this.totalDefectBox.Name = ResourceStringProvider.xr(-170712868);
        this.totalDefectBox.Size = new System.Drawing.Size(78, 27);
        this.totalDefectBox.TabIndex = 68;
        this.totalDefectBox.Text = ResourceStringProvider.xr(-170712912);
        this.totalDefectBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // totalDefectLabel
        // 
        this.totalDefectLabel.AutoSize = true;
        this.totalDefectLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 15F);
        this.totalDefectLabel.Location = new System.Drawing.Point(20, 20);
        this.totalDefectLabel.Name = ResourceStringProvider.xr(-170712903);
        this.totalDefectLabel.Size = new System.Drawing.Size(72, 27);
        this.totalDefectLabel.TabIndex = 58;
        this.totalDefectLabel.Text = ResourceStringProvider.xr(-170714730);
        // 
        // gradePanel
        // 
        this.gradePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.gradePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
        this.gradePanel.Controls.Add(this.gradeLabel);
        this.gradePanel.Controls.Add(this.gradeTitleLabel);
        this.gradePanel.Location = new System.Drawing.Point(694, 9);
        this.gradePanel.Name = ResourceStringProvider.xr(-170712921);
        this.gradePanel.Size = new System.Drawing.Size(178, 65);
        this.gradePanel.TabIndex = 69;
        // 
        // gradeLabel
        // 
        this.gradeLabel.AutoSize = true;
        this.gradeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
        this.gradeLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 18F);
        this.gradeLabel.ForeColor = System.Drawing.Color.Black;
        this.gradeLabel.Location = new System.Drawing.Point(116, 18);
        this.gradeLabel.Name = ResourceStringProvider.xr(-170712940);
        this.gradeLabel.Size = new System.Drawing.Size(62, 31);
        this.gradeLabel.TabIndex = 50;
        this.gradeLabel.Text = ResourceStringProvider.xr(-170712957);
        // 
        // gradeTitleLabel
        // 
        this.gradeTitleLabel.AutoSize = true;
        this.gradeTitleLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 18F, System.Drawing.FontStyle.Bold);
        this.gradeTitleLabel.Location = new System.Drawing.Point(9, 18);
        this.gradeTitleLabel.Name = ResourceStringProvider.xr(-170712946);
        this.gradeTitleLabel.Size = new System.Drawing.Size(110, 31);
        this.gradeTitleLabel.TabIndex = 49;
        this.gradeTitleLabel.Text = ResourceStringProvider.xr(-170715176);
        // 
        // secondRowPanel
        // 
        this.secondRowPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
        this.secondRowPanel.Controls.Add(this.labelTwoBox);
        this.secondRowPanel.Controls.Add(this.labelOneBox);
        this.secondRowPanel.Controls.Add(this.labelThreeBox);
        this.secondRowPanel.Controls.Add(this.secondRowTitleBox);
        this.secondRowPanel.Controls.Add(this.firstLengthBox);
        this.secondRowPanel.Controls.Add(this.rollNoBox);
        this.secondRowPanel.Controls.Add(this.pieceCountBox);
        this.secondRowPanel.Location = new System.Drawing.Point(9, 73);
        this.secondRowPanel.Name = ResourceStringProvider.xr(-170712964);
        this.secondRowPanel.Size = new System.Drawing.Size(655, 69);
        this.secondRowPanel.TabIndex = 68;
        // 
        // labelTwoBox
        // 
        this.labelTwoBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(198)))), ((int)(((byte)(223)))));
        this.labelTwoBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.labelTwoBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 18F);
        this.labelTwoBox.ForeColor = System.Drawing.Color.White;
        this.labelTwoBox.Location = new System.Drawing.Point(609, 8);
        this.labelTwoBox.Multiline = true;
        this.labelTwoBox.Name = ResourceStringProvider.xr(-170712983);
        this.labelTwoBox.Size = new System.Drawing.Size(37, 48);
        this.labelTwoBox.TabIndex = 68;
        this.labelTwoBox.Text = ResourceStringProvider.xr(-170719553);
        this.labelTwoBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // labelOneBox
        // 
        this.labelOneBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(198)))), ((int)(((byte)(223)))));
        this.labelOneBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.labelOneBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 18F);
        this.labelOneBox.ForeColor = System.Drawing.Color.White;
        this.labelOneBox.Location = new System.Drawing.Point(241, 8);
        this.labelOneBox.Multiline = true;
        this.labelOneBox.Name = ResourceStringProvider.xr(-170712996);
        this.labelOneBox.Size = new System.Drawing.Size(37, 48);
        this.labelOneBox.TabIndex = 64;
        this.labelOneBox.Text = ResourceStringProvider.xr(-170719553);
        this.labelOneBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // labelThreeBox
        // 
        this.labelThreeBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(198)))), ((int)(((byte)(223)))));
        this.labelThreeBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.labelThreeBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 18F);
        this.labelThreeBox.ForeColor = System.Drawing.Color.White;
        this.labelThreeBox.Location = new System.Drawing.Point(425, 8);
        this.labelThreeBox.Multiline = true;
        this.labelThreeBox.Name = ResourceStringProvider.xr(-170713009);
        this.labelThreeBox.Size = new System.Drawing.Size(37, 48);
        this.labelThreeBox.TabIndex = 67;
        this.labelThreeBox.Text = ResourceStringProvider.xr(-170719553);
        this.labelThreeBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // secondRowTitleBox
        // 
        this.secondRowTitleBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
        this.secondRowTitleBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.secondRowTitleBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 14F);
        this.secondRowTitleBox.Location = new System.Drawing.Point(7, 21);
        this.secondRowTitleBox.Name = ResourceStringProvider.xr(-170713054);
        this.secondRowTitleBox.Size = new System.Drawing.Size(80, 25);
        this.secondRowTitleBox.TabIndex = 55;
        this.secondRowTitleBox.Text = ResourceStringProvider.xr(-170713071);
        this.secondRowTitleBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // firstLengthBox
        // 
        this.firstLengthBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(198)))), ((int)(((byte)(223)))));
        this.firstLengthBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.firstLengthBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 25F);
        this.firstLengthBox.ForeColor = System.Drawing.Color.White;
        this.firstLengthBox.Location = new System.Drawing.Point(104, 8);
        this.firstLengthBox.Multiline = true;
        this.firstLengthBox.Name = ResourceStringProvider.xr(-170713088);
        this.firstLengthBox.ReadOnly = true;
        this.firstLengthBox.Size = new System.Drawing.Size(137, 48);
        this.firstLengthBox.TabIndex = 64;
        this.firstLengthBox.Text = ResourceStringProvider.xr(-170716680);
        this.firstLengthBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // rollNoBox
        // 
        this.rollNoBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(198)))), ((int)(((byte)(223)))));
        this.rollNoBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.rollNoBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 25F);
        this.rollNoBox.ForeColor = System.Drawing.Color.White;
        this.rollNoBox.Location = new System.Drawing.Point(472, 8);
        this.rollNoBox.Multiline = true;
        this.rollNoBox.Name = ResourceStringProvider.xr(-170712080);
        this.rollNoBox.ReadOnly = true;
        this.rollNoBox.Size = new System.Drawing.Size(137, 48);
        this.rollNoBox.TabIndex = 66;
        this.rollNoBox.Text = ResourceStringProvider.xr(-170716680);
        this.rollNoBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // pieceCountBox
        // 
        this.pieceCountBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(198)))), ((int)(((byte)(223)))));
        this.pieceCountBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.pieceCountBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 25F);
        this.pieceCountBox.ForeColor = System.Drawing.Color.White;
        this.pieceCountBox.Location = new System.Drawing.Point(288, 8);
        this.pieceCountBox.Multiline = true;
        this.pieceCountBox.Name = ResourceStringProvider.xr(-170712096);
        this.pieceCountBox.ReadOnly = true;
        this.pieceCountBox.Size = new System.Drawing.Size(137, 48);
        this.pieceCountBox.TabIndex = 65;
        this.pieceCountBox.Text = ResourceStringProvider.xr(-170716680);
        this.pieceCountBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // firstRowPanel
        // 
        this.firstRowPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
        this.firstRowPanel.Controls.Add(this.firstRowTitleBox);
        this.firstRowPanel.Controls.Add(this.totalWeightBox);
        this.firstRowPanel.Controls.Add(this.labelFourBox);
        this.firstRowPanel.Controls.Add(this.totalLengthBox);
        this.firstRowPanel.Controls.Add(this.resultBox);
        this.firstRowPanel.Controls.Add(this.resultBackgroundBox);
        this.firstRowPanel.Controls.Add(this.labelFiveBox);
        this.firstRowPanel.Location = new System.Drawing.Point(9, 9);
        this.firstRowPanel.Name = ResourceStringProvider.xr(-170712112);
        this.firstRowPanel.Size = new System.Drawing.Size(655, 76);
        this.firstRowPanel.TabIndex = 67;
        // 
        // firstRowTitleBox
        // 
        this.firstRowTitleBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
        this.firstRowTitleBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.firstRowTitleBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 14F);
        this.firstRowTitleBox.Location = new System.Drawing.Point(7, 21);
        this.firstRowTitleBox.Name = ResourceStringProvider.xr(-170712099);
        this.firstRowTitleBox.Size = new System.Drawing.Size(80, 25);
        this.firstRowTitleBox.TabIndex = 55;
        this.firstRowTitleBox.Text = ResourceStringProvider.xr(-170712115);
        this.firstRowTitleBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // totalWeightBox
        // 
        this.totalWeightBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(206)))));
        this.totalWeightBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.totalWeightBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 25F);
        this.totalWeightBox.ForeColor = System.Drawing.Color.White;
        this.totalWeightBox.Location = new System.Drawing.Point(104, 8);
        this.totalWeightBox.Multiline = true;
        this.totalWeightBox.Name = ResourceStringProvider.xr(-170712132);
        this.totalWeightBox.ReadOnly = true;
        this.totalWeightBox.Size = new System.Drawing.Size(137, 48);
        this.totalWeightBox.TabIndex = 56;
        this.totalWeightBox.Text = ResourceStringProvider.xr(-170716680);
        this.totalWeightBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // labelFourBox
        // 
        this.labelFourBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(206)))));
        this.labelFourBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.labelFourBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 18F);
        this.labelFourBox.ForeColor = System.Drawing.Color.White;
        this.labelFourBox.Location = new System.Drawing.Point(241, 8);
        this.labelFourBox.Multiline = true;
        this.labelFourBox.Name = ResourceStringProvider.xr(-170712174);
        this.labelFourBox.Size = new System.Drawing.Size(37, 48);
        this.labelFourBox.TabIndex = 62;
        this.labelFourBox.Text = ResourceStringProvider.xr(-170719553);
        this.labelFourBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // totalLengthBox
        // 
        this.totalLengthBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(206)))));
        this.totalLengthBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.totalLengthBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 25F);
        this.totalLengthBox.ForeColor = System.Drawing.Color.White;
        this.totalLengthBox.Location = new System.Drawing.Point(288, 8);
        this.totalLengthBox.Multiline = true;
        this.totalLengthBox.Name = ResourceStringProvider.xr(-170712191);
        this.totalLengthBox.ReadOnly = true;
        this.totalLengthBox.Size = new System.Drawing.Size(137, 48);
        this.totalLengthBox.TabIndex = 59;
        this.totalLengthBox.Text = ResourceStringProvider.xr(-170716680);
        this.totalLengthBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // resultBox
        // 
        this.resultBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(208)))), ((int)(((byte)(49)))));
        this.resultBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.resultBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 18F, System.Drawing.FontStyle.Bold);
        this.resultBox.ForeColor = System.Drawing.Color.White;
        this.resultBox.Location = new System.Drawing.Point(472, 14);
        this.resultBox.Multiline = true;
        this.resultBox.Name = ResourceStringProvider.xr(-170712202);
        this.resultBox.ReadOnly = true;
        this.resultBox.Size = new System.Drawing.Size(174, 38);
        this.resultBox.TabIndex = 60;
        this.resultBox.Text = ResourceStringProvider.xr(-170714790);
        this.resultBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // resultBackgroundBox
        // 
        this.resultBackgroundBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(208)))), ((int)(((byte)(49)))));
        this.resultBackgroundBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.resultBackgroundBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 15F);
        this.resultBackgroundBox.Location = new System.Drawing.Point(472, 8);
        this.resultBackgroundBox.Multiline = true;
        this.resultBackgroundBox.Name = ResourceStringProvider.xr(-170712218);
        this.resultBackgroundBox.ReadOnly = true;
        this.resultBackgroundBox.Size = new System.Drawing.Size(174, 48);
        this.resultBackgroundBox.TabIndex = 61;
        // 
        // labelFiveBox
        // 
        this.labelFiveBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(206)))));
        this.labelFiveBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.labelFiveBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 18F);
        this.labelFiveBox.ForeColor = System.Drawing.Color.White;
        this.labelFiveBox.Location = new System.Drawing.Point(425, 8);
        this.labelFiveBox.Multiline = true;
        this.labelFiveBox.Name = ResourceStringProvider.xr(-170712229);
        this.labelFiveBox.Size = new System.Drawing.Size(37, 48);
        this.labelFiveBox.TabIndex = 63;
        this.labelFiveBox.Text = ResourceStringProvider.xr(-170714694);
        this.labelFiveBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // detailPanel
        // 
        this.detailPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)));
        this.detailPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        this.detailPanel.Controls.Add(this.printTemplateLabel);
        this.detailPanel.Controls.Add(this.printTemplateTitleLabel);
        this.detailPanel.Controls.Add(this.extraBox);
        this.detailPanel.Controls.Add(this.extraLabel);
        this.detailPanel.Controls.Add(this.machineNoBox);
        this.detailPanel.Controls.Add(this.machineNoLabel);
        this.detailPanel.Controls.Add(this.batchTextBox);
        this.detailPanel.Controls.Add(this.batchLabel);
        this.detailPanel.Controls.Add(this.styleNoBox);
        this.detailPanel.Controls.Add(this.styleNoLabel);
        this.detailPanel.Controls.Add(this.unitBox);
        this.detailPanel.Controls.Add(this.curlyLengthBox);
        this.detailPanel.Controls.Add(this.curlyLengthLabel);
        this.detailPanel.Controls.Add(this.specificationsBox);
        this.detailPanel.Controls.Add(this.noteBox);
        this.detailPanel.Controls.Add(this.contentsBox);
        this.detailPanel.Controls.Add(this.widthBox);
        this.detailPanel.Controls.Add(this.weightBox);
        this.detailPanel.Controls.Add(this.productNumberBox);
        this.detailPanel.Controls.Add(this.productNameBox);
        this.detailPanel.Controls.Add(this.customerNameBox);
        this.detailPanel.Controls.Add(this.customerLabel);
        this.detailPanel.Controls.Add(this.weightUnitBox);
        this.detailPanel.Controls.Add(this.contentsLabel);
        this.detailPanel.Controls.Add(this.widthUnitBox);
        this.detailPanel.Controls.Add(this.productNameLabel);
        this.detailPanel.Controls.Add(this.rollingDefectNoBox);
        this.detailPanel.Controls.Add(this.colorBox);
        this.detailPanel.Controls.Add(this.rollingDefectNoLabel);
        this.detailPanel.Controls.Add(this.specificationsLabel);
        this.detailPanel.Controls.Add(this.noteLabel);
        this.detailPanel.Controls.Add(this.productNumberLabel);
        this.detailPanel.Controls.Add(this.colorLabel);
        this.detailPanel.Controls.Add(this.orderNumBox);
        this.detailPanel.Controls.Add(this.widthLabel);
        this.detailPanel.Controls.Add(this.orderNumLabel);
        this.detailPanel.Controls.Add(this.weightLabel);
        this.detailPanel.Location = new System.Drawing.Point(9, 45);
        this.detailPanel.Name = ResourceStringProvider.xr(-170712246);
        this.detailPanel.Size = new System.Drawing.Size(279, 572);
        this.detailPanel.TabIndex = 50;
        // 
        // printTemplateLabel
        // 
        this.printTemplateLabel.AutoSize = true;
        this.printTemplateLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.printTemplateLabel.Location = new System.Drawing.Point(79, 502);
        this.printTemplateLabel.Name = ResourceStringProvider.xr(-170712264);
        this.printTemplateLabel.Size = new System.Drawing.Size(74, 21);
        this.printTemplateLabel.TabIndex = 68;
        this.printTemplateLabel.Text = ResourceStringProvider.xr(-170713736);
        // 
        // printTemplateTitleLabel
        // 
        this.printTemplateTitleLabel.AutoSize = true;
        this.printTemplateTitleLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.printTemplateTitleLabel.Location = new System.Drawing.Point(-2, 502);
        this.printTemplateTitleLabel.Name = ResourceStringProvider.xr(-170712278);
        this.printTemplateTitleLabel.Size = new System.Drawing.Size(90, 21);
        this.printTemplateTitleLabel.TabIndex = 67;
        this.printTemplateTitleLabel.Text = ResourceStringProvider.xr(-170712296);
        // 
        // extraBox
        // 
        this.extraBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.extraBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.extraBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.extraBox.Location = new System.Drawing.Point(79, 534);
        this.extraBox.Multiline = true;
        this.extraBox.Name = ResourceStringProvider.xr(-170712311);
        this.extraBox.Size = new System.Drawing.Size(182, 26);
        this.extraBox.TabIndex = 66;
        this.extraBox.Visible = false;
        // 
        // extraLabel
        // 
        this.extraLabel.AutoSize = true;
        this.extraLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.extraLabel.Location = new System.Drawing.Point(-2, 534);
        this.extraLabel.Name = ResourceStringProvider.xr(-170712321);
        this.extraLabel.Size = new System.Drawing.Size(90, 21);
        this.extraLabel.TabIndex = 65;
        this.extraLabel.Text = ResourceStringProvider.xr(-170712339);
        this.extraLabel.Visible = false;
        // 
        // machineNoBox
        // 
        this.machineNoBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.machineNoBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.machineNoBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.machineNoBox.ForeColor = System.Drawing.Color.Red;
        this.machineNoBox.Location = new System.Drawing.Point(83, 243);
        this.machineNoBox.Multiline = true;
        this.machineNoBox.Name = ResourceStringProvider.xr(-170712354);
        this.machineNoBox.Size = new System.Drawing.Size(182, 26);
        this.machineNoBox.TabIndex = 64;
        // 
        // machineNoLabel
        // 
        this.machineNoLabel.AutoSize = true;
        this.machineNoLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.machineNoLabel.ForeColor = System.Drawing.Color.Red;
        this.machineNoLabel.Location = new System.Drawing.Point(20, 243);
        this.machineNoLabel.Name = ResourceStringProvider.xr(-170712370);
        this.machineNoLabel.Size = new System.Drawing.Size(72, 27);
        this.machineNoLabel.TabIndex = 63;
        this.machineNoLabel.Text = ResourceStringProvider.xr(-170712388);
        // 
        // batchTextBox
        // 
        this.batchTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.batchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.batchTextBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.batchTextBox.ForeColor = System.Drawing.Color.Red;
        this.batchTextBox.Location = new System.Drawing.Point(83, 211);
        this.batchTextBox.Multiline = true;
        this.batchTextBox.Name = ResourceStringProvider.xr(-170712407);
        this.batchTextBox.Size = new System.Drawing.Size(182, 26);
        this.batchTextBox.TabIndex = 62;
        // 
        // batchLabel
        // 
        this.batchLabel.AutoSize = true;
        this.batchLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.batchLabel.ForeColor = System.Drawing.Color.Red;
        this.batchLabel.Location = new System.Drawing.Point(20, 211);
        this.batchLabel.Name = ResourceStringProvider.xr(-170712424);
        this.batchLabel.Size = new System.Drawing.Size(72, 27);
        this.batchLabel.TabIndex = 61;
        this.batchLabel.Text = ResourceStringProvider.xr(-170712442);
        // 
        // styleNoBox
        // 
        this.styleNoBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.styleNoBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.styleNoBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.styleNoBox.Location = new System.Drawing.Point(83, 438);
        this.styleNoBox.Multiline = true;
        this.styleNoBox.Name = ResourceStringProvider.xr(-170712461);
        this.styleNoBox.Size = new System.Drawing.Size(182, 26);
        this.styleNoBox.TabIndex = 60;
        // 
        // styleNoLabel
        // 
        this.styleNoLabel.AutoSize = true;
        this.styleNoLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.styleNoLabel.Location = new System.Drawing.Point(30, 437);
        this.styleNoLabel.Name = ResourceStringProvider.xr(-170712477);
        this.styleNoLabel.Size = new System.Drawing.Size(58, 21);
        this.styleNoLabel.TabIndex = 59;
        this.styleNoLabel.Text = ResourceStringProvider.xr(-170712495);
        // 
        // unitBox
        // 
        this.unitBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        this.unitBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.unitBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.unitBox.Location = new System.Drawing.Point(206, 371);
        this.unitBox.Name = ResourceStringProvider.xr(-170712482);
        this.unitBox.Size = new System.Drawing.Size(33, 22);
        this.unitBox.TabIndex = 58;
        // 
        // curlyLengthBox
        // 
        this.curlyLengthBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.curlyLengthBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.curlyLengthBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.curlyLengthBox.Location = new System.Drawing.Point(83, 371);
        this.curlyLengthBox.Multiline = true;
        this.curlyLengthBox.Name = ResourceStringProvider.xr(-170712527);
        this.curlyLengthBox.Size = new System.Drawing.Size(113, 26);
        this.curlyLengthBox.TabIndex = 42;
        // 
        // curlyLengthLabel
        // 
        this.curlyLengthLabel.AutoSize = true;
        this.curlyLengthLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.curlyLengthLabel.Location = new System.Drawing.Point(-2, 374);
        this.curlyLengthLabel.Name = ResourceStringProvider.xr(-170712538);
        this.curlyLengthLabel.Size = new System.Drawing.Size(90, 21);
        this.curlyLengthLabel.TabIndex = 41;
        this.curlyLengthLabel.Text = ResourceStringProvider.xr(-170712556);
        // 
        // specificationsBox
        // 
        this.specificationsBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.specificationsBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.specificationsBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.specificationsBox.Location = new System.Drawing.Point(83, 403);
        this.specificationsBox.Multiline = true;
        this.specificationsBox.Name = ResourceStringProvider.xr(-170712571);
        this.specificationsBox.Size = new System.Drawing.Size(182, 29);
        this.specificationsBox.TabIndex = 38;
        // 
        // noteBox
        // 
        this.noteBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.noteBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.noteBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.noteBox.Location = new System.Drawing.Point(83, 470);
        this.noteBox.Multiline = true;
        this.noteBox.Name = ResourceStringProvider.xr(-170711555);
        this.noteBox.Size = new System.Drawing.Size(182, 29);
        this.noteBox.TabIndex = 55;
        // 
        // contentsBox
        // 
        this.contentsBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.contentsBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.contentsBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.contentsBox.Location = new System.Drawing.Point(83, 339);
        this.contentsBox.Multiline = true;
        this.contentsBox.Name = ResourceStringProvider.xr(-170711571);
        this.contentsBox.Size = new System.Drawing.Size(182, 26);
        this.contentsBox.TabIndex = 40;
        // 
        // widthBox
        // 
        this.widthBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.widthBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.widthBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.widthBox.Location = new System.Drawing.Point(83, 275);
        this.widthBox.Multiline = true;
        this.widthBox.Name = ResourceStringProvider.xr(-170711585);
        this.widthBox.Size = new System.Drawing.Size(113, 26);
        this.widthBox.TabIndex = 22;
        // 
        // weightBox
        // 
        this.weightBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.weightBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.weightBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.weightBox.Location = new System.Drawing.Point(83, 307);
        this.weightBox.Multiline = true;
        this.weightBox.Name = ResourceStringProvider.xr(-170711602);
        this.weightBox.Size = new System.Drawing.Size(113, 26);
        this.weightBox.TabIndex = 28;
        // 
        // productNumberBox
        // 
        this.productNumberBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.productNumberBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.productNumberBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.productNumberBox.Location = new System.Drawing.Point(83, 179);
        this.productNumberBox.Multiline = true;
        this.productNumberBox.Name = ResourceStringProvider.xr(-170711618);
        this.productNumberBox.Size = new System.Drawing.Size(182, 26);
        this.productNumberBox.TabIndex = 37;
        // 
        // productNameBox
        // 
        this.productNameBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.productNameBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.productNameBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.productNameBox.Location = new System.Drawing.Point(83, 147);
        this.productNameBox.Multiline = true;
        this.productNameBox.Name = ResourceStringProvider.xr(-170711659);
        this.productNameBox.Size = new System.Drawing.Size(182, 26);
        this.productNameBox.TabIndex = 36;
        // 
        // customerNameBox
        // 
        this.customerNameBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.customerNameBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.customerNameBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.customerNameBox.Location = new System.Drawing.Point(83, 80);
        this.customerNameBox.Multiline = true;
        this.customerNameBox.Name = ResourceStringProvider.xr(-170711670);
        this.customerNameBox.Size = new System.Drawing.Size(182, 26);
        this.customerNameBox.TabIndex = 57;
        // 
        // customerLabel
        // 
        this.customerLabel.AutoSize = true;
        this.customerLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.customerLabel.Location = new System.Drawing.Point(-2, 83);
        this.customerLabel.Name = ResourceStringProvider.xr(-170711684);
        this.customerLabel.Size = new System.Drawing.Size(90, 21);
        this.customerLabel.TabIndex = 56;
        this.customerLabel.Text = ResourceStringProvider.xr(-170711702);
        // 
        // weightUnitBox
        // 
        this.weightUnitBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        this.weightUnitBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.weightUnitBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.weightUnitBox.Location = new System.Drawing.Point(203, 311);
        this.weightUnitBox.Name = ResourceStringProvider.xr(-170711717);
        this.weightUnitBox.Size = new System.Drawing.Size(74, 22);
        this.weightUnitBox.TabIndex = 30;
        this.weightUnitBox.Text = ResourceStringProvider.xr(-170711733);
        // 
        // contentsLabel
        // 
        this.contentsLabel.AutoSize = true;
        this.contentsLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.contentsLabel.Location = new System.Drawing.Point(30, 342);
        this.contentsLabel.Name = ResourceStringProvider.xr(-170711748);
        this.contentsLabel.Size = new System.Drawing.Size(58, 21);
        this.contentsLabel.TabIndex = 39;
        this.contentsLabel.Text = ResourceStringProvider.xr(-170711766);
        // 
        // widthUnitBox
        // 
        this.widthUnitBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        this.widthUnitBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.widthUnitBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.widthUnitBox.Location = new System.Drawing.Point(206, 279);
        this.widthUnitBox.Name = ResourceStringProvider.xr(-170711785);
        this.widthUnitBox.Size = new System.Drawing.Size(33, 22);
        this.widthUnitBox.TabIndex = 24;
        this.widthUnitBox.Text = ResourceStringProvider.xr(-170713263);
        // 
        // productNameLabel
        // 
        this.productNameLabel.AutoSize = true;
        this.productNameLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.productNameLabel.Location = new System.Drawing.Point(-2, 150);
        this.productNameLabel.Name = ResourceStringProvider.xr(-170711798);
        this.productNameLabel.Size = new System.Drawing.Size(90, 21);
        this.productNameLabel.TabIndex = 14;
        this.productNameLabel.Text = ResourceStringProvider.xr(-170711816);
        // 
        // rollingDefectNoBox
        // 
        this.rollingDefectNoBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.rollingDefectNoBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.rollingDefectNoBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.rollingDefectNoBox.Location = new System.Drawing.Point(83, 14);
        this.rollingDefectNoBox.Multiline = true;
        this.rollingDefectNoBox.Name = ResourceStringProvider.xr(-170711831);
        this.rollingDefectNoBox.Size = new System.Drawing.Size(182, 26);
        this.rollingDefectNoBox.TabIndex = 1;
        // 
        // colorBox
        // 
        this.colorBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.colorBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.colorBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.colorBox.Location = new System.Drawing.Point(83, 115);
        this.colorBox.Multiline = true;
        this.colorBox.Name = ResourceStringProvider.xr(-170711870);
        this.colorBox.Size = new System.Drawing.Size(182, 26);
        this.colorBox.TabIndex = 20;
        // 
        // rollingDefectNoLabel
        // 
        this.rollingDefectNoLabel.AutoSize = true;
        this.rollingDefectNoLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.rollingDefectNoLabel.Location = new System.Drawing.Point(-2, 14);
        this.rollingDefectNoLabel.Name = ResourceStringProvider.xr(-170719430);
        this.rollingDefectNoLabel.Size = new System.Drawing.Size(90, 21);
        this.rollingDefectNoLabel.TabIndex = 2;
        this.rollingDefectNoLabel.Text = ResourceStringProvider.xr(-170711887);
        // 
        // specificationsLabel
        // 
        this.specificationsLabel.AutoSize = true;
        this.specificationsLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.specificationsLabel.Location = new System.Drawing.Point(30, 403);
        this.specificationsLabel.Name = ResourceStringProvider.xr(-170711902);
        this.specificationsLabel.Size = new System.Drawing.Size(58, 21);
        this.specificationsLabel.TabIndex = 19;
        this.specificationsLabel.Text = ResourceStringProvider.xr(-170711920);
        // 
        // noteLabel
        // 
        this.noteLabel.AutoSize = true;
        this.noteLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.noteLabel.Location = new System.Drawing.Point(30, 470);
        this.noteLabel.Name = ResourceStringProvider.xr(-170711907);
        this.noteLabel.Size = new System.Drawing.Size(58, 21);
        this.noteLabel.TabIndex = 54;
        this.noteLabel.Text = ResourceStringProvider.xr(-170711926);
        // 
        // productNumberLabel
        // 
        this.productNumberLabel.AutoSize = true;
        this.productNumberLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.productNumberLabel.Location = new System.Drawing.Point(-2, 182);
        this.productNumberLabel.Name = ResourceStringProvider.xr(-170711945);
        this.productNumberLabel.Size = new System.Drawing.Size(90, 21);
        this.productNumberLabel.TabIndex = 18;
        this.productNumberLabel.Text = ResourceStringProvider.xr(-170711963);
        // 
        // colorLabel
        // 
        this.colorLabel.AutoSize = true;
        this.colorLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.colorLabel.Location = new System.Drawing.Point(30, 118);
        this.colorLabel.Name = ResourceStringProvider.xr(-170711978);
        this.colorLabel.Size = new System.Drawing.Size(58, 21);
        this.colorLabel.TabIndex = 3;
        this.colorLabel.Text = ResourceStringProvider.xr(-170711997);
        // 
        // orderNumBox
        // 
        this.orderNumBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.orderNumBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.orderNumBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.orderNumBox.Location = new System.Drawing.Point(83, 47);
        this.orderNumBox.Multiline = true;
        this.orderNumBox.Name = ResourceStringProvider.xr(-170712016);
        this.orderNumBox.Size = new System.Drawing.Size(182, 26);
        this.orderNumBox.TabIndex = 26;
        // 
        // widthLabel
        // 
        this.widthLabel.AutoSize = true;
        this.widthLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.widthLabel.Location = new System.Drawing.Point(30, 278);
        this.widthLabel.Name = ResourceStringProvider.xr(-170712027);
        this.widthLabel.Size = new System.Drawing.Size(58, 21);
        this.widthLabel.TabIndex = 4;
        this.widthLabel.Text = ResourceStringProvider.xr(-170712046);
        // 
        // orderNumLabel
        // 
        this.orderNumLabel.AutoSize = true;
        this.orderNumLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.orderNumLabel.Location = new System.Drawing.Point(35, 50);
        this.orderNumLabel.Name = ResourceStringProvider.xr(-170712033);
        this.orderNumLabel.Size = new System.Drawing.Size(53, 21);
        this.orderNumLabel.TabIndex = 8;
        this.orderNumLabel.Text = ResourceStringProvider.xr(-170712052);
        // 
        // weightLabel
        // 
        this.weightLabel.AutoSize = true;
        this.weightLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.weightLabel.Location = new System.Drawing.Point(30, 310);
        this.weightLabel.Name = ResourceStringProvider.xr(-170711045);
        this.weightLabel.Size = new System.Drawing.Size(58, 21);
        this.weightLabel.TabIndex = 7;
        this.weightLabel.Text = ResourceStringProvider.xr(-170711064);
        // 
        // hintLabel
        // 
        this.hintLabel.AutoSize = true;
        this.hintLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.hintLabel.Location = new System.Drawing.Point(8, 44);
        this.hintLabel.Name = ResourceStringProvider.xr(-170711083);
        this.hintLabel.Size = new System.Drawing.Size(90, 21);
        this.hintLabel.TabIndex = 3;
        this.hintLabel.Text = ResourceStringProvider.xr(-170711102);
        this.hintLabel.Visible = false;
        // 
        // footerPanel
        // 
        this.footerPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.footerPanel.Controls.Add(this.statusDetailLabel);
        this.footerPanel.Controls.Add(this.statusMessageLabel);
        this.footerPanel.Controls.Add(this.statusIconLabel);
        this.footerPanel.Controls.Add(this.statusTitleLabel);
        this.footerPanel.Controls.Add(this.errorLabel);
        this.footerPanel.Controls.Add(this.companyNameEnLabel);
        this.footerPanel.Controls.Add(this.companyNameCnLabel);
        this.footerPanel.Controls.Add(this.infoLabel);
        this.footerPanel.Controls.Add(this.windingVendorLabel);
        this.footerPanel.Controls.Add(this.windingVendorTitleLabel);
        this.footerPanel.Controls.Add(this.lengthMeasurerVendorLabel);
        this.footerPanel.Controls.Add(this.windingModelLabel);
        this.footerPanel.Controls.Add(this.lengthMeasurerVendorTitleLabel);
        this.footerPanel.Controls.Add(this.windingModelTitleLabel);
        this.footerPanel.Controls.Add(this.lengthMeasurerModelLabel);
        this.footerPanel.Controls.Add(this.windingNoLabel);
        this.footerPanel.Controls.Add(this.lengthMeasurerModelTitleLabel);
        this.footerPanel.Controls.Add(this.windingNoTitleLabel);
        this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.footerPanel.Location = new System.Drawing.Point(0, 702);
        this.footerPanel.Name = ResourceStringProvider.xr(-170711117);
        this.footerPanel.Size = new System.Drawing.Size(1366, 66);
        this.footerPanel.TabIndex = 49;
        // 
        // statusDetailLabel
        // 
        this.statusDetailLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.statusDetailLabel.ForeColor = System.Drawing.Color.Blue;
        this.statusDetailLabel.Location = new System.Drawing.Point(1024, 37);
        this.statusDetailLabel.Name = ResourceStringProvider.xr(-170711135);
        this.statusDetailLabel.Size = new System.Drawing.Size(167, 21);
        this.statusDetailLabel.TabIndex = 75;
        // 
        // statusMessageLabel
        // 
        this.statusMessageLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.statusMessageLabel.ForeColor = System.Drawing.Color.Red;
        this.statusMessageLabel.Location = new System.Drawing.Point(860, 37);
        this.statusMessageLabel.Name = ResourceStringProvider.xr(-170711142);
        this.statusMessageLabel.Size = new System.Drawing.Size(167, 21);
        this.statusMessageLabel.TabIndex = 74;
        this.statusMessageLabel.Text = ResourceStringProvider.xr(-170711160);
        // 
        // statusIconLabel
        // 
        this.statusIconLabel.AutoSize = true;
        this.statusIconLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170715550), 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.statusIconLabel.ForeColor = System.Drawing.Color.Red;
        this.statusIconLabel.Location = new System.Drawing.Point(830, 37);
        this.statusIconLabel.Name = ResourceStringProvider.xr(-170711189);
        this.statusIconLabel.Size = new System.Drawing.Size(26, 18);
        this.statusIconLabel.TabIndex = 73;
        this.statusIconLabel.Text = ResourceStringProvider.xr(-170711205);
        // 
        // statusTitleLabel
        // 
        this.statusTitleLabel.AutoSize = true;
        this.statusTitleLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.statusTitleLabel.Location = new System.Drawing.Point(746, 34);
        this.statusTitleLabel.Name = ResourceStringProvider.xr(-170711228);
        this.statusTitleLabel.Size = new System.Drawing.Size(78, 21);
        this.statusTitleLabel.TabIndex = 72;
        this.statusTitleLabel.Text = ResourceStringProvider.xr(-170711246);
        // 
        // errorLabel
        // 
        this.errorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.errorLabel.AutoSize = true;
        this.errorLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.errorLabel.ForeColor = System.Drawing.Color.Red;
        this.errorLabel.Location = new System.Drawing.Point(1188, 7);
        this.errorLabel.Name = ResourceStringProvider.xr(-170711261);
        this.errorLabel.Size = new System.Drawing.Size(170, 21);
        this.errorLabel.TabIndex = 70;
        this.errorLabel.Text = ResourceStringProvider.xr(-170711278);
        // 
        // companyNameEnLabel
        // 
        this.companyNameEnLabel.AutoSize = true;
        this.companyNameEnLabel.BackColor = System.Drawing.SystemColors.Control;
        this.companyNameEnLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.companyNameEnLabel.Location = new System.Drawing.Point(40, 38);
        this.companyNameEnLabel.Name = ResourceStringProvider.xr(-170711283);
        this.companyNameEnLabel.Size = new System.Drawing.Size(124, 21);
        this.companyNameEnLabel.TabIndex = 68;
        this.companyNameEnLabel.Text = ResourceStringProvider.xr(-170711324);
        // 
        // companyNameCnLabel
        // 
        this.companyNameCnLabel.AutoSize = true;
        this.companyNameCnLabel.BackColor = System.Drawing.SystemColors.Control;
        this.companyNameCnLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 20F);
        this.companyNameCnLabel.Location = new System.Drawing.Point(36, 2);
        this.companyNameCnLabel.Name = ResourceStringProvider.xr(-170711336);
        this.companyNameCnLabel.Size = new System.Drawing.Size(147, 35);
        this.companyNameCnLabel.TabIndex = 67;
        this.companyNameCnLabel.Text = ResourceStringProvider.xr(-170711345);
        // 
        // infoLabel
        // 
        this.infoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.infoLabel.AutoSize = true;
        this.infoLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.infoLabel.Location = new System.Drawing.Point(1197, 37);
        this.infoLabel.Name = ResourceStringProvider.xr(-170711388);
        this.infoLabel.Size = new System.Drawing.Size(163, 21);
        this.infoLabel.TabIndex = 66;
        this.infoLabel.Text = ResourceStringProvider.xr(-170711400);
        // 
        // windingVendorLabel
        // 
        this.windingVendorLabel.AutoSize = true;
        this.windingVendorLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.windingVendorLabel.Location = new System.Drawing.Point(851, 5);
        this.windingVendorLabel.Name = ResourceStringProvider.xr(-170711438);
        this.windingVendorLabel.Size = new System.Drawing.Size(94, 21);
        this.windingVendorLabel.TabIndex = 64;
        this.windingVendorLabel.Text = ResourceStringProvider.xr(-170711471);
        // 
        // windingVendorTitleLabel
        // 
        this.windingVendorTitleLabel.AutoSize = true;
        this.windingVendorTitleLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.windingVendorTitleLabel.Location = new System.Drawing.Point(746, 5);
        this.windingVendorTitleLabel.Name = ResourceStringProvider.xr(-170711484);
        this.windingVendorTitleLabel.Size = new System.Drawing.Size(110, 21);
        this.windingVendorTitleLabel.TabIndex = 63;
        this.windingVendorTitleLabel.Text = ResourceStringProvider.xr(-170711502);
        // 
        // lengthMeasurerVendorLabel
        // 
        this.lengthMeasurerVendorLabel.AutoSize = true;
        this.lengthMeasurerVendorLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.lengthMeasurerVendorLabel.Location = new System.Drawing.Point(597, 33);
        this.lengthMeasurerVendorLabel.Name = ResourceStringProvider.xr(-170711513);
        this.lengthMeasurerVendorLabel.Size = new System.Drawing.Size(94, 21);
        this.lengthMeasurerVendorLabel.TabIndex = 62;
        this.lengthMeasurerVendorLabel.Text = ResourceStringProvider.xr(-170711546);
        // 
        // windingModelLabel
        // 
        this.windingModelLabel.AutoSize = true;
        this.windingModelLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.windingModelLabel.Location = new System.Drawing.Point(581, 5);
        this.windingModelLabel.Name = ResourceStringProvider.xr(-170710535);
        this.windingModelLabel.Size = new System.Drawing.Size(94, 21);
        this.windingModelLabel.TabIndex = 61;
        this.windingModelLabel.Text = ResourceStringProvider.xr(-170711471);
        // 
        // lengthMeasurerVendorTitleLabel
        // 
        this.lengthMeasurerVendorTitleLabel.AutoSize = true;
        this.lengthMeasurerVendorTitleLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.lengthMeasurerVendorTitleLabel.Location = new System.Drawing.Point(490, 35);
        this.lengthMeasurerVendorTitleLabel.Name = ResourceStringProvider.xr(-170710569);
        this.lengthMeasurerVendorTitleLabel.Size = new System.Drawing.Size(110, 21);
        this.lengthMeasurerVendorTitleLabel.TabIndex = 60;
        this.lengthMeasurerVendorTitleLabel.Text = ResourceStringProvider.xr(-170710587);
        // 
        // windingModelTitleLabel
        // 
        this.windingModelTitleLabel.AutoSize = true;
        this.windingModelTitleLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.windingModelTitleLabel.Location = new System.Drawing.Point(490, 5);
        this.windingModelTitleLabel.Name = ResourceStringProvider.xr(-170710598);
        this.windingModelTitleLabel.Size = new System.Drawing.Size(94, 21);
        this.windingModelTitleLabel.TabIndex = 59;
        this.windingModelTitleLabel.Text = ResourceStringProvider.xr(-170710616);
        // 
        // lengthMeasurerModelLabel
        // 
        this.lengthMeasurerModelLabel.AutoSize = true;
        this.lengthMeasurerModelLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.lengthMeasurerModelLabel.Location = new System.Drawing.Point(346, 35);
        this.lengthMeasurerModelLabel.Name = ResourceStringProvider.xr(-170710629);
        this.lengthMeasurerModelLabel.Size = new System.Drawing.Size(94, 21);
        this.lengthMeasurerModelLabel.TabIndex = 58;
        this.lengthMeasurerModelLabel.Text = ResourceStringProvider.xr(-170711546);
        // 
        // windingNoLabel
        // 
        this.windingNoLabel.AutoSize = true;
        this.windingNoLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.windingNoLabel.Location = new System.Drawing.Point(346, 5);
        this.windingNoLabel.Name = ResourceStringProvider.xr(-170710663);
        this.windingNoLabel.Size = new System.Drawing.Size(94, 21);
        this.windingNoLabel.TabIndex = 57;
        this.windingNoLabel.Text = ResourceStringProvider.xr(-170711471);
        // 
        // lengthMeasurerModelTitleLabel
        // 
        this.lengthMeasurerModelTitleLabel.AutoSize = true;
        this.lengthMeasurerModelTitleLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.lengthMeasurerModelTitleLabel.Location = new System.Drawing.Point(255, 35);
        this.lengthMeasurerModelTitleLabel.Name = ResourceStringProvider.xr(-170710700);
        this.lengthMeasurerModelTitleLabel.Size = new System.Drawing.Size(94, 21);
        this.lengthMeasurerModelTitleLabel.TabIndex = 56;
        this.lengthMeasurerModelTitleLabel.Text = ResourceStringProvider.xr(-170711546);
        // 
        // windingNoTitleLabel
        // 
        this.windingNoTitleLabel.AutoSize = true;
        this.windingNoTitleLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.windingNoTitleLabel.Location = new System.Drawing.Point(255, 5);
        this.windingNoTitleLabel.Name = ResourceStringProvider.xr(-170719449);
        this.windingNoTitleLabel.Size = new System.Drawing.Size(94, 21);
        this.windingNoTitleLabel.TabIndex = 55;
        this.windingNoTitleLabel.Text = ResourceStringProvider.xr(-170711471);
        // 
        // gridPanel
        // 
        this.gridPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.gridPanel.BackColor = System.Drawing.SystemColors.Control;
        this.gridPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.gridPanel.Controls.Add(this.historyPanel);
        this.gridPanel.Controls.Add(this.defectGrid);
        this.gridPanel.Location = new System.Drawing.Point(301, 204);
        this.gridPanel.Name = ResourceStringProvider.xr(-170719874);
        this.gridPanel.Size = new System.Drawing.Size(1062, 413);
        this.gridPanel.TabIndex = 48;
        // 
        // historyPanel
        // 
        this.historyPanel.Controls.Add(this.summaryBox);
        this.historyPanel.Controls.Add(this.historyTitleLabel);
        this.historyPanel.Controls.Add(this.historyGrid);
        this.historyPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.historyPanel.Location = new System.Drawing.Point(693, 0);
        this.historyPanel.Name = ResourceStringProvider.xr(-170710719);
        this.historyPanel.Size = new System.Drawing.Size(367, 411);
        this.historyPanel.TabIndex = 73;
        // 
        // summaryBox
        // 
        this.summaryBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(209)))), ((int)(((byte)(226)))));
        this.summaryBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.summaryBox.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.summaryBox.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.summaryBox.Location = new System.Drawing.Point(0, 228);
        this.summaryBox.Multiline = true;
        this.summaryBox.Name = ResourceStringProvider.xr(-170710705);
        this.summaryBox.Size = new System.Drawing.Size(367, 183);
        this.summaryBox.TabIndex = 72;
        this.summaryBox.Visible = false;
        // 
        // historyTitleLabel
        // 
        this.historyTitleLabel.AutoSize = true;
        this.historyTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        this.historyTitleLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 11F);
        this.historyTitleLabel.Location = new System.Drawing.Point(3, 0);
        this.historyTitleLabel.Name = ResourceStringProvider.xr(-170710723);
        this.historyTitleLabel.Size = new System.Drawing.Size(99, 20);
        this.historyTitleLabel.TabIndex = 71;
        this.historyTitleLabel.Text = ResourceStringProvider.xr(-170710741);
        // 
        // historyGrid
        // 
        this.historyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)));
        this.historyGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.historyGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        this.historyGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.historyGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
        this.historyGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        dataGridViewCellStyle1.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170715550), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.historyGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.historyGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.historyGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.historyColumn1,
        this.historyColumn2,
        this.historyColumn3,
        this.historyColumn4,
        this.historyColumn5});
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        dataGridViewCellStyle2.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170715550), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.historyGrid.DefaultCellStyle = dataGridViewCellStyle2;
        this.historyGrid.Location = new System.Drawing.Point(1, 23);
        this.historyGrid.Name = ResourceStringProvider.xr(-170710754);
        this.historyGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
        this.historyGrid.RowHeadersVisible = false;
        dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        this.historyGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
        this.historyGrid.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        this.historyGrid.RowTemplate.Height = 23;
        this.historyGrid.Size = new System.Drawing.Size(364, 199);
        this.historyGrid.TabIndex = 70;
        // 
        // historyColumn1
        // 
        this.historyColumn1.DataPropertyName = ResourceStringProvider.xr(-170716883);
        this.historyColumn1.HeaderText = ResourceStringProvider.xr(-170710798);
        this.historyColumn1.Name = ResourceStringProvider.xr(-170710787);
        this.historyColumn1.ReadOnly = true;
        // 
        // historyColumn2
        // 
        this.historyColumn2.DataPropertyName = ResourceStringProvider.xr(-170710830);
        this.historyColumn2.HeaderText = ResourceStringProvider.xr(-170710843);
        this.historyColumn2.Name = ResourceStringProvider.xr(-170710864);
        this.historyColumn2.ReadOnly = true;
        // 
        // historyColumn3
        // 
        this.historyColumn3.DataPropertyName = ResourceStringProvider.xr(-170710880);
        this.historyColumn3.HeaderText = ResourceStringProvider.xr(-170710893);
        this.historyColumn3.Name = ResourceStringProvider.xr(-170710882);
        this.historyColumn3.ReadOnly = true;
        // 
        // historyColumn4
        // 
        this.historyColumn4.DataPropertyName = ResourceStringProvider.xr(-170710898);
        this.historyColumn4.HeaderText = ResourceStringProvider.xr(-170720703);
        this.historyColumn4.Name = ResourceStringProvider.xr(-170710944);
        this.historyColumn4.ReadOnly = true;
        // 
        // historyColumn5
        // 
        this.historyColumn5.DataPropertyName = ResourceStringProvider.xr(-170710931);
        this.historyColumn5.HeaderText = ResourceStringProvider.xr(-170716523);
        this.historyColumn5.Name = ResourceStringProvider.xr(-170716818);
        this.historyColumn5.ReadOnly = true;
        // 
        // defectGrid
        // 
        this.defectGrid.AllowUserToAddRows = false;
        this.defectGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.defectGrid.AutoGenerateColumns = false;
        this.defectGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.defectGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.defectGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.defectColumn1,
        this.defectColumn2,
        this.defectColumn3,
        this.defectColumn4,
        this.defectColumn5,
        this.defectColumn6,
        this.defectColumn7});
        this.defectGrid.DataSource = this.defectBindingSource;
        this.defectGrid.Location = new System.Drawing.Point(0, -1);
        this.defectGrid.MultiSelect = false;
        this.defectGrid.Name = ResourceStringProvider.xr(-170710974);
        this.defectGrid.ReadOnly = true;
        this.defectGrid.RowHeadersVisible = false;
        this.defectGrid.RowTemplate.Height = 23;
        this.defectGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.defectGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.defectGrid.Size = new System.Drawing.Size(690, 413);
        this.defectGrid.TabIndex = 0;
        // 
        // defectColumn1
        // 
        this.defectColumn1.DataPropertyName = ResourceStringProvider.xr(-170719728);
        this.defectColumn1.FillWeight = 76.14214F;
        this.defectColumn1.HeaderText = ResourceStringProvider.xr(-170719707);
        this.defectColumn1.Name = ResourceStringProvider.xr(-170716747);
        this.defectColumn1.ReadOnly = true;
        // 
        // defectColumn2
        // 
        this.defectColumn2.DataPropertyName = ResourceStringProvider.xr(-170718912);
        this.defectColumn2.FillWeight = 125.9645F;
        this.defectColumn2.HeaderText = ResourceStringProvider.xr(-170719719);
        this.defectColumn2.Name = ResourceStringProvider.xr(-170716865);
        this.defectColumn2.ReadOnly = true;
        // 
        // defectColumn3
        // 
        this.defectColumn3.DataPropertyName = ResourceStringProvider.xr(-170710964);
        this.defectColumn3.FillWeight = 100.9645F;
        this.defectColumn3.HeaderText = ResourceStringProvider.xr(-170718898);
        this.defectColumn3.Name = ResourceStringProvider.xr(-170716914);
        this.defectColumn3.ReadOnly = true;
        // 
        // defectColumn4
        // 
        this.defectColumn4.DataPropertyName = ResourceStringProvider.xr(-170710977);
        this.defectColumn4.FillWeight = 92.9645F;
        this.defectColumn4.HeaderText = ResourceStringProvider.xr(-170720703);
        this.defectColumn4.Name = ResourceStringProvider.xr(-170716973);
        this.defectColumn4.ReadOnly = true;
        // 
        // defectColumn5
        // 
        this.defectColumn5.DataPropertyName = ResourceStringProvider.xr(-170718970);
        this.defectColumn5.FillWeight = 75.9645F;
        this.defectColumn5.HeaderText = ResourceStringProvider.xr(-170718949);
        this.defectColumn5.Name = ResourceStringProvider.xr(-170717001);
        this.defectColumn5.ReadOnly = true;
        // 
        // defectColumn6
        // 
        this.defectColumn6.DataPropertyName = ResourceStringProvider.xr(-170718919);
        this.defectColumn6.HeaderText = ResourceStringProvider.xr(-170717028);
        this.defectColumn6.Name = ResourceStringProvider.xr(-170717028);
        this.defectColumn6.ReadOnly = true;
        this.defectColumn6.Visible = false;
        // 
        // defectColumn7
        // 
        this.defectColumn7.DataPropertyName = ResourceStringProvider.xr(-170718936);
        this.defectColumn7.HeaderText = ResourceStringProvider.xr(-170717087);
        this.defectColumn7.Name = ResourceStringProvider.xr(-170717087);
        this.defectColumn7.ReadOnly = true;
        this.defectColumn7.Visible = false;
        // 
        // outputLabel
        // 
        this.outputLabel.AutoSize = true;
        this.outputLabel.Font = new System.Drawing.Font(ResourceStringProvider.xr(-170719779), 12F);
        this.outputLabel.Location = new System.Drawing.Point(304, 45);
        this.outputLabel.Name = ResourceStringProvider.xr(-170711018);
        this.outputLabel.Size = new System.Drawing.Size(90, 21);
        this.outputLabel.TabIndex = 62;
        this.outputLabel.Text = ResourceStringProvider.xr(-170711036);
        this.outputLabel.Visible = false;
        // 
        // firstStatusLabel
        // 
        this.firstStatusLabel.Name = ResourceStringProvider.xr(-170710027);
        this.firstStatusLabel.Size = new System.Drawing.Size(147, 17);
        this.firstStatusLabel.Text = ResourceStringProvider.xr(-170710063);
        // 
        // secondStatusLabel
        // 
        this.secondStatusLabel.Name = ResourceStringProvider.xr(-170710102);
        this.secondStatusLabel.Size = new System.Drawing.Size(222, 17);
        this.secondStatusLabel.Text = ResourceStringProvider.xr(-170710138);
        // 
        // thirdStatusLabel
        // 
        this.thirdStatusLabel.Name = ResourceStringProvider.xr(-170710223);
        this.thirdStatusLabel.Size = new System.Drawing.Size(224, 17);
        this.thirdStatusLabel.Text = ResourceStringProvider.xr(-170710227);
        // 
        // idleTimer
        // 
        this.idleTimer.Interval = 1000;
        this.idleTimer.Tick += new System.EventHandler(this.OnIdleTimerTick);
        // 
        // refreshTimer
        // 
        this.refreshTimer.Enabled = true;
        this.refreshTimer.Interval = 1000;
        this.refreshTimer.Tick += new System.EventHandler(this.OnRefreshTimerTick);
        // 
        // minuteTimer
        // 
        this.minuteTimer.Enabled = true;
        this.minuteTimer.Interval = 60000;
        this.minuteTimer.Tick += new System.EventHandler(this.OnMinuteTimerTick);
        // 
        // retryTimer
        // 
        this.retryTimer.Interval = 10000;
        this.retryTimer.Tick += new System.EventHandler(this.OnRetryTimerTick);
        // 
        // DefectEntryForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.ClientSize = new System.Drawing.Size(1366, 768);
        this.Controls.Add(this.mainPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStringProvider.xr(-170715227))));
        this.Name = ResourceStringProvider.xr(-170714717);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = ResourceStringProvider.xr(-170710276);
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.mainPanel.ResumeLayout(false);
        this.mainPanel.PerformLayout();
        this.headerPanel.ResumeLayout(false);
        this.headerPanel.PerformLayout();
        this.topPanel.ResumeLayout(false);
        this.currentRollPanel.ResumeLayout(false);
        this.currentRollPanel.PerformLayout();
        this.totalCountPanel.ResumeLayout(false);
        this.totalCountPanel.PerformLayout();
        this.summaryGridPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.summaryGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.summaryBindingSource)).EndInit();
        this.totalDefectPanel.ResumeLayout(false);
        this.totalDefectPanel.PerformLayout();
        this.gradePanel.ResumeLayout(false);
        this.gradePanel.PerformLayout();
        this.secondRowPanel.ResumeLayout(false);
        this.secondRowPanel.PerformLayout();
        this.firstRowPanel.ResumeLayout(false);
        this.firstRowPanel.PerformLayout();
        this.detailPanel.ResumeLayout(false);
        this.detailPanel.PerformLayout();
        this.footerPanel.ResumeLayout(false);
        this.footerPanel.PerformLayout();
        this.gridPanel.ResumeLayout(false);
        this.historyPanel.ResumeLayout(false);
        this.historyPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.historyGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.defectGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.defectBindingSource)).EndInit();
        this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private System.Windows.Forms.Panel mainPanel;
    private System.Windows.Forms.Panel bottomLinePanel;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.Panel logoPanel;
    private System.Windows.Forms.Panel topPanel;
    private System.Windows.Forms.Panel currentRollPanel;
    private System.Windows.Forms.TextBox currentRollBox;
    private System.Windows.Forms.Label currentRollLabel;
    private System.Windows.Forms.Panel totalCountPanel;
    private System.Windows.Forms.TextBox totalCountBox;
    private System.Windows.Forms.Label totalCountLabel;
    private System.Windows.Forms.Panel summaryGridPanel;
    private System.Windows.Forms.DataGridView summaryGrid;
    private System.Windows.Forms.DataGridViewTextBoxColumn summaryNameColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn summaryValueColumn;
    private System.Windows.Forms.BindingSource summaryBindingSource;
    private System.Windows.Forms.Panel spacerPanel;
    private System.Windows.Forms.Panel totalDefectPanel;
    private System.Windows.Forms.TextBox totalDefectBox;
    private System.Windows.Forms.Label totalDefectLabel;
    private System.Windows.Forms.Panel gradePanel;
    private System.Windows.Forms.Label gradeLabel;
    private System.Windows.Forms.Label gradeTitleLabel;
    private System.Windows.Forms.Panel secondRowPanel;
    private System.Windows.Forms.TextBox labelTwoBox;
    private System.Windows.Forms.TextBox labelOneBox;
    private System.Windows.Forms.TextBox labelThreeBox;
    private System.Windows.Forms.TextBox secondRowTitleBox;
    private System.Windows.Forms.TextBox firstLengthBox;
    private System.Windows.Forms.TextBox rollNoBox;
    private System.Windows.Forms.TextBox pieceCountBox;
    private System.Windows.Forms.Panel firstRowPanel;
    private System.Windows.Forms.TextBox firstRowTitleBox;
    private System.Windows.Forms.TextBox totalWeightBox;
    private System.Windows.Forms.TextBox labelFourBox;
    private System.Windows.Forms.TextBox totalLengthBox;
    private System.Windows.Forms.TextBox resultBox;
    private System.Windows.Forms.TextBox resultBackgroundBox;
    private System.Windows.Forms.TextBox labelFiveBox;
    private System.Windows.Forms.Panel detailPanel;
    private System.Windows.Forms.Label printTemplateLabel;
    private System.Windows.Forms.Label printTemplateTitleLabel;
    private System.Windows.Forms.TextBox extraBox;
    private System.Windows.Forms.Label extraLabel;
    private System.Windows.Forms.TextBox machineNoBox;
    private System.Windows.Forms.Label machineNoLabel;
    private System.Windows.Forms.TextBox batchTextBox;
    private System.Windows.Forms.Label batchLabel;
    private System.Windows.Forms.TextBox styleNoBox;
    private System.Windows.Forms.Label styleNoLabel;
    private System.Windows.Forms.TextBox unitBox;
    private System.Windows.Forms.TextBox curlyLengthBox;
    private System.Windows.Forms.Label curlyLengthLabel;
    private System.Windows.Forms.TextBox specificationsBox;
    private System.Windows.Forms.TextBox noteBox;
    private System.Windows.Forms.TextBox contentsBox;
    private System.Windows.Forms.TextBox widthBox;
    private System.Windows.Forms.TextBox weightBox;
    private System.Windows.Forms.TextBox productNumberBox;
    private System.Windows.Forms.TextBox productNameBox;
    private System.Windows.Forms.TextBox customerNameBox;
    private System.Windows.Forms.Label customerLabel;
    private System.Windows.Forms.TextBox weightUnitBox;
    private System.Windows.Forms.Label contentsLabel;
    private System.Windows.Forms.TextBox widthUnitBox;
    private System.Windows.Forms.Label productNameLabel;
    private System.Windows.Forms.TextBox rollingDefectNoBox;
    private System.Windows.Forms.TextBox colorBox;
    private System.Windows.Forms.Label rollingDefectNoLabel;
    private System.Windows.Forms.Label specificationsLabel;
    private System.Windows.Forms.Label noteLabel;
    private System.Windows.Forms.Label productNumberLabel;
    private System.Windows.Forms.Label colorLabel;
    private System.Windows.Forms.TextBox orderNumBox;
    private System.Windows.Forms.Label widthLabel;
    private System.Windows.Forms.Label orderNumLabel;
    private System.Windows.Forms.Label weightLabel;
    private System.Windows.Forms.Label hintLabel;
    private System.Windows.Forms.Panel footerPanel;
    private System.Windows.Forms.Label statusDetailLabel;
    private System.Windows.Forms.Label statusMessageLabel;
    private System.Windows.Forms.Label statusIconLabel;
    private System.Windows.Forms.Label statusTitleLabel;
    private System.Windows.Forms.Label errorLabel;
    private System.Windows.Forms.Label companyNameEnLabel;
    private System.Windows.Forms.Label companyNameCnLabel;
    private System.Windows.Forms.Label infoLabel;
    private System.Windows.Forms.Label windingVendorLabel;
    private System.Windows.Forms.Label windingVendorTitleLabel;
    private System.Windows.Forms.Label lengthMeasurerVendorLabel;
    private System.Windows.Forms.Label windingModelLabel;
    private System.Windows.Forms.Label lengthMeasurerVendorTitleLabel;
    private System.Windows.Forms.Label windingModelTitleLabel;
    private System.Windows.Forms.Label lengthMeasurerModelLabel;
    private System.Windows.Forms.Label windingNoLabel;
    private System.Windows.Forms.Label lengthMeasurerModelTitleLabel;
    private System.Windows.Forms.Label windingNoTitleLabel;
    private System.Windows.Forms.Panel gridPanel;
    private System.Windows.Forms.Panel historyPanel;
    private System.Windows.Forms.TextBox summaryBox;
    private System.Windows.Forms.Label historyTitleLabel;
    private System.Windows.Forms.DataGridView historyGrid;
    private System.Windows.Forms.DataGridViewTextBoxColumn historyColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn historyColumn2;
    private System.Windows.Forms.DataGridViewTextBoxColumn historyColumn3;
    private System.Windows.Forms.DataGridViewTextBoxColumn historyColumn4;
    private System.Windows.Forms.DataGridViewTextBoxColumn historyColumn5;
    private System.Windows.Forms.DataGridView defectGrid;
    private System.Windows.Forms.DataGridViewTextBoxColumn defectColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn defectColumn2;
    private System.Windows.Forms.DataGridViewTextBoxColumn defectColumn3;
    private System.Windows.Forms.DataGridViewTextBoxColumn defectColumn4;
    private System.Windows.Forms.DataGridViewTextBoxColumn defectColumn5;
    private System.Windows.Forms.DataGridViewTextBoxColumn defectColumn6;
    private System.Windows.Forms.DataGridViewTextBoxColumn defectColumn7;
    private System.Windows.Forms.BindingSource defectBindingSource;
    private System.Windows.Forms.Label outputLabel;
    private System.Windows.Forms.ToolStripStatusLabel firstStatusLabel;
    private System.Windows.Forms.ToolStripStatusLabel secondStatusLabel;
    private System.Windows.Forms.ToolStripStatusLabel thirdStatusLabel;
    private System.Windows.Forms.Timer idleTimer;
    private System.Drawing.Printing.PrintDocument printDocument;
    private System.Windows.Forms.Timer refreshTimer;
    private System.Windows.Forms.Timer minuteTimer;
    private System.Windows.Forms.Timer retryTimer;
}
}
