/*
 * Input panel for one roll's label that shows the machine number and a length with its unit, and
 * collects ProductsName, ProductNumber, original length and a remark. Each text box copies its
 * trimmed text into a property. Save validates those values and raises SaveEvent. Next, or setting
 * CurrentStatus to a nonzero value, stamps a fresh NumberOnly, resets the length to 0 and raises
 * NextEvent. Lengths pushed through ComLenght update the length box, except that with auto-print
 * on, a zero reading starts a one-second timer that later saves if the box still holds a positive
 * length.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigControl
{
    public class SKRolling:UserControl
    {
        private string _machinNumber;
        private string _ComLenght;
        private string _ExcatLenght;

        private Panel NextRolling;
        private Button save;
        private TextBox txtRemark;
        private TextBox txtOldLehght;
        private TextBox txtProductNumber;
        private TextBox txtProductName;
        private TextBox txtExcatLenght;
        private Label lblUnit;
        private Label label7;
        private Label label5;
        private Label label6;
        private Label label4;
        private Label label3;
        private Label lblmachinNumber;
        private Label label2;
        private Label label1;
        private Button NextBT;
        private CheckBox autoPrint;
        private Timer timer1;
        private IContainer components = null;

        /// <summary>
        /// Fifteen-digit timestamp to the millisecond, renewed on construction and on each move to
        /// the next roll; two renewals within the same millisecond give equal values.
        /// </summary>
        public string NumberOnly
        {
            get;
            set;
        }
        /// <summary>
        /// 机台号
        /// </summary>
        public string machinNumber
        {
            get { return _machinNumber; }
            set
            {
                _machinNumber = value;
                lblmachinNumber.Text = _machinNumber;
            }
        }

        public string ProductsName { get; set; }

        public string ProductNumber { get; set; }

        public string OldLehght { get; set; }

        /// <summary>
        /// Write-only entry point for length readings; whether the reading reaches the length box
        /// depends on autoPrint.
        /// </summary>
        public string ComLenght
        {
            set
            {
                if (autoPrint.Checked)
                {
                    // The value is rounded to one decimal before the zero test: "0.04" becomes
                    // "0.0" and counts as zero, so the box keeps its current length and the timer
                    // starts; "0.05" rounds to "0.1" and is shown. A value Convert.ToDecimal
                    // cannot parse throws here.
                    if (Convert.ToDecimal(Convert.ToDecimal(value).ToString("#0.0")) == 0)
                    {
                        _ComLenght = value;
                        timer1.Enabled = true;
                    }
                    else
                    {
                        _ComLenght = value;
                        ExcatLenght = value;
                        timer1.Enabled = false;
                        seconds = 0;
                    }
                }
                else
                {
                    _ComLenght = value;
                    ExcatLenght = value;
                    timer1.Enabled = false;
                    seconds = 0;
                }

            }
        }
        public string ExcatLenght
        {
            get
            {
                return _ExcatLenght;
            }
            set
            {
                _ExcatLenght = value;
                txtExcatLenght.Text = _ExcatLenght;
            }
        }

        public string Remark { get; set; }

        public int Index { get; set; }

        private string _Unit = "米";
        public string Unit
        {
            get { return _Unit; }
            set
            {
                _Unit = value;
                // Only "M" or "米" display 米; any other value displays 码, while _Unit keeps the raw
                // value.
                lblUnit.Text = _Unit == "M" || _Unit == "米" ? "米" : "码";
            }
        }
        /// <summary>
        /// Machine number and unit go through their setters so their labels update; all other
        /// fields start empty and Key1/Key2 become button access keys.
        /// </summary>
        public SKRolling(string _machinNumber,string _Unit,string Key1 = "",string Key2="")
        {
            this.InitializeComponent();
            this.machinNumber = _machinNumber;
            this.Unit = _Unit;
           this.NumberOnly = DateTime.Now.ToString("yyMMddHHmmssfff");
            ExcatLenght = _ExcatLenght;
            txtProductName.Text = this.ProductsName = "";
            txtProductNumber.Text = this.ProductNumber = "";
            txtOldLehght.Text = this.OldLehght = "";
            txtRemark.Text = this.Remark = "";

           setKey(Key1, Key2);
        }
        /// <summary>
        /// Appending "(&amp;X)" makes X the button's Alt access key, e.g. Key1 "N" turns 下一卷 into
        /// 下一卷(&amp;N); an empty key leaves the designed text.
        /// </summary>
        private void setKey(string Key1 = "", string Key2 = "")
        {
            if (Key1 != "")
            {
                NextBT.Text = NextBT.Text + "(&" + Key1 + ")";
            }
            if (Key2 != "")
            {
                save.Text = save.Text + "(&" + Key2 + ")";
            }
        }
        /// <summary>
        /// In each chained assignment the property is set first, then the box, whose TextChanged
        /// handler stores the trimmed text, so " A1 " ends up as "A1" in the property but untrimmed
        /// in the box.
        /// </summary>
        public SKRolling(string _machinNumber, string _ProductName, string _ProductNumber, string _OldLehght, string _ExcatLenght, string _Remark, string _Unit, string Key1 = "", string Key2 = "")
        {
            this.InitializeComponent();
            this.Unit = _Unit;
            this.machinNumber = _machinNumber;
            ExcatLenght = _ExcatLenght;
            this.txtProductName.Text = this.ProductsName =_ProductName;
            this.txtProductNumber.Text = this.ProductNumber = _ProductNumber;
            this.txtOldLehght.Text = this.OldLehght = _OldLehght;
            this.txtRemark.Text = this.Remark = _Remark;
            NumberOnly = DateTime.Now.ToString("yyMMddHHmmssfff");
            setKey(Key1, Key2);
        }

        private int _CurrentStatus = 0;
        /// <summary>
        /// Zero only stores the value; any other value starts the next roll at once through
        /// NextOperate.
        /// </summary>
        public int CurrentStatus
        {
            set
            {
                _CurrentStatus = value;
                if (_CurrentStatus == 0)
                {
                }
                else
                {
                    NextOperate();
                }
            }
        }
        public event SaveDelegate SaveEvent;

        public delegate void SaveDelegate(bool value,bool isAutoPrint, SKRolling Control);//使用委托

        public event NextDelegate NextEvent;

        public delegate void NextDelegate(bool value,SKRolling Control);//使用委托

        /// <summary>
        /// The ExcatLenght setter writes back into this same box, so typing " 12 " leaves the box
        /// holding "12".
        /// </summary>
        private void txtExcatLenght_TextChanged(object sender, System.EventArgs e)
        {
            ExcatLenght = txtExcatLenght.Text.Trim();
        }

        private void txtProductName_TextChanged(object sender, System.EventArgs e)
        {
            ProductsName = txtProductName.Text.Trim();
        }
        private void txtProductNumber_TextChanged(object sender, System.EventArgs e)
        {
            ProductNumber = txtProductNumber.Text.Trim();
        }

        private void txtOldLehght_TextChanged(object sender, System.EventArgs e)
        {
            OldLehght = txtOldLehght.Text.Trim();
        }

        private void txtRemark_TextChanged(object sender, System.EventArgs e)
        {
            Remark = txtRemark.Text.Trim();
        }

        private void save_Click(object sender, System.EventArgs e)
        {
            SaveOpert();
        }
        /// <summary>
        /// Every check runs and shows its own message, so several errors give several dialogs;
        /// SaveEvent is raised only if none failed.
        /// </summary>
        private void SaveOpert()
        {
            bool valid = true;
            // An empty machine number skips all other checks.
            if (this.machinNumber != "")
            {
                if (this.ExcatLenght != "")
                {
                    double length = 0.0;
                    // For example "abc" fails parsing, "0" or "-3" fails the positive check, and
                    // "12.5" passes.
                    if (!double.TryParse(this.ExcatLenght, out length))
                    {
                        valid = false;
                        MessageBox.Show("米数获取异常");
                    }
                    else if (length <= 0.0)
                    {
                        valid = false;
                        MessageBox.Show("米数必须大于0");
                    }
                }
                else
                {
                    valid = false;
                    MessageBox.Show("米数不能为空");
                }
                if (string.IsNullOrEmpty(this.ProductsName))
                {
                    valid = false;
                    MessageBox.Show("PO号不能为空");
                }
                if (this.ProductNumber == "")
                {
                    valid = false;
                    MessageBox.Show("货号不能为空");
                }
            }
            else
            {
                MessageBox.Show("系统错误：机台号为空");
                valid = false;
            }
            if (valid)
            {
                // isAutoPrint carries the checkbox state; while it is checked the save button is
                // disabled, so such saves come from the timer.
                SaveEvent(true,autoPrint.Checked, this);
            }
        }

        private void NextBT_Click(object sender, System.EventArgs e)
        {
            NumberOnly = DateTime.Now.ToString("yyMMddHHmmssfff");
            // Through TextChanged this also sets ExcatLenght to "0", so a following save fails the
            // length check until a new length arrives.
            txtExcatLenght.Text = "0";
            NextEvent(true, this);
        }
        private void NextOperate()
        {
            NumberOnly = DateTime.Now.ToString("yyMMddHHmmssfff");
            txtExcatLenght.Text = "0";
            NextEvent(true, this);
        }

        /// <summary>
        /// Checking disables manual save; unchecking stops any pending countdown and re-enables it.
        /// </summary>
        private void autoPrint_CheckedChanged(object sender, System.EventArgs e)
        {
            if (autoPrint.Checked)
            {
                save.Enabled =!autoPrint.Checked;
            }
            else
            {
                timer1.Enabled = false;
                seconds = 0;
                save.Enabled = !autoPrint.Checked;
            }
        }
        /// <summary>
        /// Counts timer ticks since the countdown started; reset whenever the countdown stops.
        /// </summary>
        int seconds = 0;

        /// <summary>
        /// With a 1000 ms interval, ticks raise seconds from 0 to 6; the seventh tick sees 6 &gt;
        /// 5, stops the timer and saves only if the box parses as a positive decimal. The trailing
        /// increment then leaves seconds at 1.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (seconds>5)
            {
                timer1.Enabled = false;
                seconds = 0;
                //业务
                decimal lenght;
                if (decimal.TryParse(txtExcatLenght.Text, out lenght) && lenght > 0)
                {
                    SaveOpert();
                }
            }
            seconds = seconds + 1;
        }

        /// <summary>
        /// timer1 is created with components as its container, so disposing components also
        /// disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// NextBT starts hidden and disabled, so within this control the next roll is reached
        /// through CurrentStatus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.NextRolling = new Panel();
            this.NextBT = new Button();
            this.txtProductNumber = new TextBox();
            this.label2 = new Label();
            this.txtProductName = new TextBox();
            this.label1 = new Label();
            this.save = new Button();
            this.txtRemark = new TextBox();
            this.txtOldLehght = new TextBox();
            this.txtExcatLenght = new TextBox();
            this.lblUnit = new Label();
            this.label7 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.lblmachinNumber = new Label();
            this.autoPrint = new CheckBox();
            this.timer1 = new Timer(this.components);
            this.NextRolling.SuspendLayout();
            this.SuspendLayout();
            // 
            // NextRolling
            // 
            this.NextRolling.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.NextRolling.Controls.Add(this.autoPrint);
            this.NextRolling.Controls.Add(this.txtProductNumber);
            this.NextRolling.Controls.Add(this.label2);
            this.NextRolling.Controls.Add(this.txtProductName);
            this.NextRolling.Controls.Add(this.label1);
            this.NextRolling.Controls.Add(this.save);
            this.NextRolling.Controls.Add(this.txtRemark);
            this.NextRolling.Controls.Add(this.txtOldLehght);
            this.NextRolling.Controls.Add(this.txtExcatLenght);
            this.NextRolling.Controls.Add(this.lblUnit);
            this.NextRolling.Controls.Add(this.label7);
            this.NextRolling.Controls.Add(this.label5);
            this.NextRolling.Controls.Add(this.label6);
            this.NextRolling.Controls.Add(this.label4);
            this.NextRolling.Controls.Add(this.label3);
            this.NextRolling.Controls.Add(this.lblmachinNumber);
            this.NextRolling.Controls.Add(this.NextBT);
            this.NextRolling.Location = new Point(3, 3);
            this.NextRolling.Name = "NextRolling";
            this.NextRolling.Size = new Size(244, 446);
            this.NextRolling.TabIndex = 1;
            // 
            // NextBT
            // 
            this.NextBT.Anchor = AnchorStyles.Bottom;
            this.NextBT.Enabled = false;
            this.NextBT.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.NextBT.Location = new Point(21, 393);
            this.NextBT.Name = "NextBT";
            this.NextBT.Size = new Size(101, 37);
            this.NextBT.TabIndex = 15;
            this.NextBT.Text = "下一卷";
            this.NextBT.UseVisualStyleBackColor = true;
            this.NextBT.Visible = false;
            this.NextBT.Click += new EventHandler(this.NextBT_Click);
            // 
            // txtProductNumber
            // 
            this.txtProductNumber.BorderStyle = BorderStyle.FixedSingle;
            this.txtProductNumber.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtProductNumber.Location = new Point(77, 137);
            this.txtProductNumber.Name = "txtProductNumber";
            this.txtProductNumber.Size = new Size(148, 29);
            this.txtProductNumber.TabIndex = 9;
            this.txtProductNumber.TextChanged += new EventHandler(this.txtProductNumber_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(222, 147);
            this.label2.Name = "label2";
            this.label2.Size = new Size(19, 19);
            this.label2.TabIndex = 14;
            this.label2.Text = "*";
            // 
            // txtProductName
            // 
            this.txtProductName.BorderStyle = BorderStyle.FixedSingle;
            this.txtProductName.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtProductName.Location = new Point(77, 90);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new Size(148, 29);
            this.txtProductName.TabIndex = 8;
            this.txtProductName.TextChanged += new EventHandler(this.txtProductName_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(222, 100);
            this.label1.Name = "label1";
            this.label1.Size = new Size(19, 19);
            this.label1.TabIndex = 13;
            this.label1.Text = "*";
            // 
            // save
            // 
            this.save.Anchor = AnchorStyles.Bottom;
            this.save.Font = new Font("黑体", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.save.Location = new Point(21, 360);
            this.save.Name = "save";
            this.save.Size = new Size(204, 70);
            this.save.TabIndex = 12;
            this.save.Text = "打印标签";
            this.save.UseVisualStyleBackColor = true;
            this.save.Click += new EventHandler(this.save_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtRemark.BorderStyle = BorderStyle.FixedSingle;
            this.txtRemark.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtRemark.Location = new Point(21, 263);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new Size(204, 44);
            this.txtRemark.TabIndex = 11;
            this.txtRemark.TextChanged += new EventHandler(this.txtRemark_TextChanged);
            // 
            // txtOldLehght
            // 
            this.txtOldLehght.BorderStyle = BorderStyle.FixedSingle;
            this.txtOldLehght.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtOldLehght.Location = new Point(77, 181);
            this.txtOldLehght.Name = "txtOldLehght";
            this.txtOldLehght.Size = new Size(148, 29);
            this.txtOldLehght.TabIndex = 10;
            this.txtOldLehght.TextChanged += new EventHandler(this.txtOldLehght_TextChanged);
            // 
            // txtExcatLenght
            // 
            this.txtExcatLenght.BorderStyle = BorderStyle.FixedSingle;
            this.txtExcatLenght.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtExcatLenght.Location = new Point(77, 47);
            this.txtExcatLenght.Name = "txtExcatLenght";
            this.txtExcatLenght.Size = new Size(112, 29);
            this.txtExcatLenght.TabIndex = 7;
            this.txtExcatLenght.TextChanged += new EventHandler(this.txtExcatLenght_TextChanged);
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit.Location = new Point(196, 51);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(29, 19);
            this.lblUnit.TabIndex = 6;
            this.lblUnit.Text = "米";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new Point(17, 228);
            this.label7.Name = "label7";
            this.label7.Size = new Size(69, 19);
            this.label7.TabIndex = 5;
            this.label7.Text = "备注：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new Point(17, 140);
            this.label5.Name = "label5";
            this.label5.Size = new Size(69, 19);
            this.label5.TabIndex = 4;
            this.label5.Text = "货号：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new Point(17, 184);
            this.label6.Name = "label6";
            this.label6.Size = new Size(69, 19);
            this.label6.TabIndex = 3;
            this.label6.Text = "原长：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new Point(17, 93);
            this.label4.Name = "label4";
            this.label4.Size = new Size(69, 19);
            this.label4.TabIndex = 2;
            this.label4.Text = "PO号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(17, 51);
            this.label3.Name = "label3";
            this.label3.Size = new Size(69, 19);
            this.label3.TabIndex = 1;
            this.label3.Text = "米数：";
            // 
            // lblmachinNumber
            // 
            this.lblmachinNumber.AutoSize = true;
            this.lblmachinNumber.Font = new Font("黑体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblmachinNumber.Location = new Point(97, 11);
            this.lblmachinNumber.Name = "lblmachinNumber";
            this.lblmachinNumber.Size = new Size(70, 24);
            this.lblmachinNumber.TabIndex = 0;
            this.lblmachinNumber.Text = "1号机";
            // 
            // autoPrint
            // 
            this.autoPrint.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.autoPrint.AutoSize = true;
            this.autoPrint.Font = new Font("黑体", 14.25F);
            this.autoPrint.Location = new Point(21, 326);
            this.autoPrint.Name = "autoPrint";
            this.autoPrint.Size = new Size(108, 23);
            this.autoPrint.TabIndex = 16;
            this.autoPrint.Text = "自动打印";
            this.autoPrint.UseVisualStyleBackColor = true;
            this.autoPrint.CheckedChanged += new EventHandler(this.autoPrint_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // SKRolling
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.NextRolling);
            this.Name = "SKRolling";
            this.Size = new Size(252, 452);
            this.NextRolling.ResumeLayout(false);
            this.NextRolling.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
