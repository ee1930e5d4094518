namespace ConfigControl
{
    partial class GDIRollingNew
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.ParentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.GDIRollingNew_Paint);
            // 
            // GDIRollingNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ParentPanel);
            this.Name = "GDIRollingNew";
            this.Size = new System.Drawing.Size(700, 100);
            this.Load += new System.EventHandler(this.GDIRollingNew_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GDIRollingNew_Paint);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel ParentPanel;
    }
}
