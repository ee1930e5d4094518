namespace ConfigControl
{
    partial class GDIRolling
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
            this.ParentPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // ParentPanel
            // 
            this.ParentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ParentPanel.Location = new System.Drawing.Point(0, 0);
            this.ParentPanel.Name = "ParentPanel";
            this.ParentPanel.Size = new System.Drawing.Size(700, 100);
            this.ParentPanel.TabIndex = 0;
            this.ParentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.GDIRolling_Paint);
            // 
            // GDIRolling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ParentPanel);
            this.Name = "GDIRolling";
            this.Size = new System.Drawing.Size(700, 100);
            this.Load += new System.EventHandler(this.GDIRolling_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GDIRolling_Paint);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel ParentPanel;
    }
}
