namespace ElsaFen.MC.UI.DeviceManage
{
    partial class frmResviseCarNO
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pContentEx = new System.Windows.Forms.Panel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnOK = new ElsaFen.UI.ControlBase.SimpleButton();
            this.lblRightCarNO = new DevExpress.XtraEditors.LabelControl();
            this.txtCarNO = new ElsaFen.UI.ControlBase.txtCarNO();
            this.pContentEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pContentEx
            // 
            this.pContentEx.Controls.Add(this.txtCarNO);
            this.pContentEx.Controls.Add(this.lblRightCarNO);
            this.pContentEx.Controls.Add(this.panelControl1);
            this.pContentEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pContentEx.Location = new System.Drawing.Point(3, 33);
            this.pContentEx.Name = "pContentEx";
            this.pContentEx.Size = new System.Drawing.Size(388, 162);
            this.pContentEx.TabIndex = 11;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 128);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(388, 34);
            this.panelControl1.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnOK.Appearance.Options.UseBackColor = true;
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.Location = new System.Drawing.Point(132, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(125, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblRightCarNO
            // 
            this.lblRightCarNO.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.lblRightCarNO.Location = new System.Drawing.Point(33, 52);
            this.lblRightCarNO.Name = "lblRightCarNO";
            this.lblRightCarNO.Size = new System.Drawing.Size(76, 22);
            this.lblRightCarNO.TabIndex = 2;
            this.lblRightCarNO.Text = "正确车牌";
            // 
            // txtCarNO
            // 
            this.txtCarNO.Appearance.Font = new System.Drawing.Font("Tahoma", 15.5F);
            this.txtCarNO.Appearance.Options.UseFont = true;
            this.txtCarNO.Location = new System.Drawing.Point(132, 52);
            this.txtCarNO.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtCarNO.Name = "txtCarNO";
            this.txtCarNO.Size = new System.Drawing.Size(197, 29);
            this.txtCarNO.TabIndex = 3;
            // 
            // frmResviseCarNO
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 198);
            this.Controls.Add(this.pContentEx);
            this.Name = "frmResviseCarNO";
            this.Text = "校正车牌";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOpenGateVisitTC_FormClosing);
            this.Load += new System.EventHandler(this.frmOpenGateVisitTC_Load);
            this.Controls.SetChildIndex(this.pContentEx, 0);
            this.pContentEx.ResumeLayout(false);
            this.pContentEx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pContentEx;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private ElsaFen.UI.ControlBase.SimpleButton btnOK;
        private DevExpress.XtraEditors.LabelControl lblRightCarNO;
        private ElsaFen.UI.ControlBase.txtCarNO txtCarNO;
    }
}
