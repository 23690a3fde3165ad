namespace ElsaFen.MC.UI.Report
{
    partial class SelectedEmployeeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectedEmployeeForm));
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            this.pnlTreelist = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "barAdd_16.png");
            this.imageCollection1.Images.SetKeyName(1, "barCancel_16.png");
            this.imageCollection1.Images.SetKeyName(2, "barDelete_16.png");
            this.imageCollection1.Images.SetKeyName(3, "barSave_16.png");
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // pnlTreelist
            // 
            this.pnlTreelist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTreelist.Location = new System.Drawing.Point(3, 31);
            this.pnlTreelist.Name = "pnlTreelist";
            this.pnlTreelist.Size = new System.Drawing.Size(403, 361);
            this.pnlTreelist.TabIndex = 11;
            // 
            // SelectedEmployeeForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 395);
            this.Controls.Add(this.pnlTreelist);
            this.Name = "SelectedEmployeeForm";
            this.Text = "SelectedEmployeeForm";
            this.Load += new System.EventHandler(this.SelectedEmployeeForm_Load);
            this.Controls.SetChildIndex(this.pnlTreelist, 0);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel pnlTreelist;
    }
}
