namespace ElsaFen.MC.UI.Report
{
    partial class SelectEmployeeModel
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
            this.SuspendLayout();
            // 
            // SelectEmployeeModel
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SelectEmployeeModel";
            this.Size = new System.Drawing.Size(325, 221);
            this.Load += new System.EventHandler(this.SelectEmployeeModel_Load);
            this.ResumeLayout(false);
        }
    }
}
