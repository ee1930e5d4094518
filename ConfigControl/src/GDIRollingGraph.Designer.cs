namespace ConfigControl
{
    partial class GDIRollingGraph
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
            this.ParentPanel.Size = new System.Drawing.Size(700, 150);
            this.ParentPanel.TabIndex = 1;
            this.ParentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.GDIRollingGraph_Paint);
            // 
            // GDIRollingGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ParentPanel);
            this.Name = "GDIRollingGraph";
            this.Size = new System.Drawing.Size(700, 150);
            this.Load += new System.EventHandler(this.GDIRollingGraph_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GDIRollingGraph_Paint);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel ParentPanel;
    }
}
