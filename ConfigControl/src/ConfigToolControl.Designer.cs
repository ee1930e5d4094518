namespace ConfigControl
{
    partial class ConfigToolControl
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lvarName = new System.Windows.Forms.Label();
            this.tvarName = new System.Windows.Forms.TextBox();
            this.tvarValue = new System.Windows.Forms.TextBox();
            this.rRemark = new System.Windows.Forms.RichTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.lblIndex = new System.Windows.Forms.Label();
            this.labelConn = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvarName
            // 
            this.lvarName.AutoSize = true;
            this.lvarName.BackColor = System.Drawing.Color.Transparent;
            this.lvarName.ForeColor = System.Drawing.Color.White;
            this.lvarName.Location = new System.Drawing.Point(3, 32);
            this.lvarName.Name = "lvarName";
            this.lvarName.Size = new System.Drawing.Size(83, 12);
            this.lvarName.TabIndex = 0;
            this.lvarName.Text = "CompanyNameID";
            // 
            // tvarName
            // 
            this.tvarName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvarName.Location = new System.Drawing.Point(3, 29);
            this.tvarName.Name = "tvarName";
            this.tvarName.Size = new System.Drawing.Size(175, 21);
            this.tvarName.TabIndex = 1;
            this.tvarName.TextChanged += new System.EventHandler(this.tvarName_TextChanged);
            // 
            // tvarValue
            // 
            this.tvarValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvarValue.Location = new System.Drawing.Point(3, 56);
            this.tvarValue.Name = "tvarValue";
            this.tvarValue.Size = new System.Drawing.Size(175, 21);
            this.tvarValue.TabIndex = 2;
            this.tvarValue.TextChanged += new System.EventHandler(this.tvarName_TextChanged);
            // 
            // rRemark
            // 
            this.rRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rRemark.Location = new System.Drawing.Point(3, 83);
            this.rRemark.Name = "rRemark";
            this.rRemark.Size = new System.Drawing.Size(175, 99);
            this.rRemark.TabIndex = 3;
            this.rRemark.Text = "";
            this.rRemark.TextChanged += new System.EventHandler(this.tvarName_TextChanged);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.button1.Location = new System.Drawing.Point(41, 188);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 28);
            this.button1.TabIndex = 4;
            this.button1.Text = "保 存";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button2.Location = new System.Drawing.Point(149, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(29, 20);
            this.button2.TabIndex = 5;
            this.button2.Text = "×";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseEnter += new System.EventHandler(this.button2_MouseEnter);
            this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(38, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "文件名：";
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.BackColor = System.Drawing.SystemColors.Control;
            this.button3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.button3.Location = new System.Drawing.Point(118, 188);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(60, 28);
            this.button3.TabIndex = 7;
            this.button3.Text = "删 除";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // lblIndex
            // 
            this.lblIndex.AutoSize = true;
            this.lblIndex.BackColor = System.Drawing.Color.Transparent;
            this.lblIndex.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIndex.ForeColor = System.Drawing.Color.Red;
            this.lblIndex.Location = new System.Drawing.Point(2, 3);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(26, 16);
            this.lblIndex.TabIndex = 8;
            this.lblIndex.Text = "99";
            // 
            // labelConn
            // 
            this.labelConn.BackColor = System.Drawing.Color.Transparent;
            this.labelConn.Font = new System.Drawing.Font("宋体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelConn.ForeColor = System.Drawing.Color.Red;
            this.labelConn.Location = new System.Drawing.Point(-7, 186);
            this.labelConn.Name = "labelConn";
            this.labelConn.Size = new System.Drawing.Size(40, 45);
            this.labelConn.TabIndex = 74;
            this.labelConn.Text = "●";
            this.labelConn.MouseEnter += new System.EventHandler(this.labelConn_MouseEnter);
            // 
            // ConfigToolControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblIndex);
            this.Controls.Add(this.rRemark);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tvarValue);
            this.Controls.Add(this.tvarName);
            this.Controls.Add(this.lvarName);
            this.Controls.Add(this.labelConn);
            this.DoubleBuffered = true;
            this.Name = "ConfigToolControl";
            this.Size = new System.Drawing.Size(185, 220);
            this.Load += new System.EventHandler(this.ConfigToolControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lvarName;
        private System.Windows.Forms.TextBox tvarName;
        private System.Windows.Forms.TextBox tvarValue;
        private System.Windows.Forms.RichTextBox rRemark;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.Label labelConn;
    }
}
