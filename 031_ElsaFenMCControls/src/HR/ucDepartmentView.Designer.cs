namespace ElsaFen.MC.Controls.HR
{
    partial class ucDepartmentView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDepartmentView));
            this.btnImageList = new DevExpress.Utils.ImageCollection(this.components);
            this.errorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.pnlTreeList = new System.Windows.Forms.Panel();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.btnImageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnImageList
            // 
            this.btnImageList.ImageSize = new System.Drawing.Size(28, 28);
            this.btnImageList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("btnImageList.ImageStream")));
            this.btnImageList.Images.SetKeyName(0, "barbtnAdd_1.png");
            this.btnImageList.Images.SetKeyName(1, "barbtnAdd_2.png");
            this.btnImageList.Images.SetKeyName(2, "barbtnCancel_1.png");
            this.btnImageList.Images.SetKeyName(3, "barbtnCancel_2.png");
            this.btnImageList.Images.SetKeyName(4, "barbtnDelete_1.png");
            this.btnImageList.Images.SetKeyName(5, "barbtnDelete_2.png");
            this.btnImageList.Images.SetKeyName(6, "barbtnSave_1.png");
            this.btnImageList.Images.SetKeyName(7, "barbtnSave_2.png");
            this.btnImageList.Images.SetKeyName(8, "btnClear.png");
            this.btnImageList.Images.SetKeyName(9, "btnClearM.png");
            this.btnImageList.Images.SetKeyName(10, "btnLoad.png");
            this.btnImageList.Images.SetKeyName(11, "btnLoadM.png");
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // pnlTreeList
            // 
            this.pnlTreeList.BackColor = System.Drawing.Color.Transparent;
            this.pnlTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTreeList.Location = new System.Drawing.Point(0, 0);
            this.pnlTreeList.MinimumSize = new System.Drawing.Size(200, 0);
            this.pnlTreeList.Name = "pnlTreeList";
            this.pnlTreeList.Size = new System.Drawing.Size(1146, 626);
            this.pnlTreeList.TabIndex = 42;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(28, 28);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "btnCamera.png");
            this.imageCollection1.Images.SetKeyName(1, "btnCameraM.png");
            this.imageCollection1.Images.SetKeyName(2, "btnClear.png");
            this.imageCollection1.Images.SetKeyName(3, "btnClearM.png");
            this.imageCollection1.Images.SetKeyName(4, "btnLoad.png");
            this.imageCollection1.Images.SetKeyName(5, "btnLoadM.png");
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 249);
            this.splitContainerControl1.Appearance.Options.UseBackColor = true;
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.pnlTreeList);
            this.splitContainerControl1.Panel1.MinSize = 201;
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.panel2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.splitContainerControl1.Size = new System.Drawing.Size(1146, 626);
            this.splitContainerControl1.SplitterPosition = 891;
            this.splitContainerControl1.TabIndex = 45;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(0, 0);
            this.panel2.TabIndex = 1;
            // 
            // ucDepartmentView
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitContainerControl1);
            this.DoubleBuffered = true;
            this.Name = "ucDepartmentView";
            this.Size = new System.Drawing.Size(1146, 626);
            this.Load += new System.EventHandler(this.CompanyEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnImageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider1;
        private System.Windows.Forms.Panel pnlTreeList;
        private DevExpress.Utils.ImageCollection btnImageList;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.Windows.Forms.Panel panel2;
    }
}
