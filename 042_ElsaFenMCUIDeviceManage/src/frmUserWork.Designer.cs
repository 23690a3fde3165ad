namespace ElsaFen.MC.UI.DeviceManage
{
    partial class frmUserWork
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pContentEx = new System.Windows.Forms.Panel();
            this.txtOpenByHand = new DevExpress.XtraEditors.TextEdit();
            this.lblOpenByHand = new DevExpress.XtraEditors.LabelControl();
            this.txtFreeOut = new DevExpress.XtraEditors.TextEdit();
            this.lblFreeOut = new DevExpress.XtraEditors.LabelControl();
            this.txtReceiveAmount = new DevExpress.XtraEditors.TextEdit();
            this.lblReceiveAmount = new DevExpress.XtraEditors.LabelControl();
            this.txtSumCharge = new DevExpress.XtraEditors.TextEdit();
            this.lblSumCharge = new DevExpress.XtraEditors.LabelControl();
            this.txtCharge4 = new DevExpress.XtraEditors.TextEdit();
            this.lblCharge4 = new DevExpress.XtraEditors.LabelControl();
            this.txtAdvanceAmount = new DevExpress.XtraEditors.TextEdit();
            this.lblAdvanceAmount = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.panelControlbottom = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new ElsaFen.UI.ControlBase.SimpleButton();
            this.btnOK = new ElsaFen.UI.ControlBase.SimpleButton();
            this.pContentEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpenByHand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreeOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumCharge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharge4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdvanceAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlbottom)).BeginInit();
            this.panelControlbottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pContentEx
            // 
            this.pContentEx.Controls.Add(this.txtOpenByHand);
            this.pContentEx.Controls.Add(this.lblOpenByHand);
            this.pContentEx.Controls.Add(this.txtFreeOut);
            this.pContentEx.Controls.Add(this.lblFreeOut);
            this.pContentEx.Controls.Add(this.txtReceiveAmount);
            this.pContentEx.Controls.Add(this.lblReceiveAmount);
            this.pContentEx.Controls.Add(this.txtSumCharge);
            this.pContentEx.Controls.Add(this.lblSumCharge);
            this.pContentEx.Controls.Add(this.txtCharge4);
            this.pContentEx.Controls.Add(this.lblCharge4);
            this.pContentEx.Controls.Add(this.txtAdvanceAmount);
            this.pContentEx.Controls.Add(this.lblAdvanceAmount);
            this.pContentEx.Controls.Add(this.txtUserName);
            this.pContentEx.Controls.Add(this.lblUserName);
            this.pContentEx.Controls.Add(this.panelControlbottom);
            this.pContentEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pContentEx.Location = new System.Drawing.Point(3, 33);
            this.pContentEx.Name = "pContentEx";
            this.pContentEx.Size = new System.Drawing.Size(791, 497);
            this.pContentEx.TabIndex = 11;
            // 
            // txtOpenByHand
            // 
            this.txtOpenByHand.EditValue = "0";
            this.txtOpenByHand.Enabled = false;
            this.txtOpenByHand.Location = new System.Drawing.Point(573, 250);
            this.txtOpenByHand.Name = "txtOpenByHand";
            this.txtOpenByHand.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtOpenByHand.Size = new System.Drawing.Size(100, 20);
            this.txtOpenByHand.TabIndex = 3;
            // 
            // lblOpenByHand
            // 
            this.lblOpenByHand.Location = new System.Drawing.Point(432, 253);
            this.lblOpenByHand.Name = "lblOpenByHand";
            this.lblOpenByHand.Size = new System.Drawing.Size(72, 14);
            this.lblOpenByHand.TabIndex = 2;
            this.lblOpenByHand.Text = "手动开闸次数";
            // 
            // txtFreeOut
            // 
            this.txtFreeOut.EditValue = "0";
            this.txtFreeOut.Enabled = false;
            this.txtFreeOut.Location = new System.Drawing.Point(573, 202);
            this.txtFreeOut.Name = "txtFreeOut";
            this.txtFreeOut.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFreeOut.Size = new System.Drawing.Size(100, 20);
            this.txtFreeOut.TabIndex = 3;
            // 
            // lblFreeOut
            // 
            this.lblFreeOut.Location = new System.Drawing.Point(432, 205);
            this.lblFreeOut.Name = "lblFreeOut";
            this.lblFreeOut.Size = new System.Drawing.Size(72, 14);
            this.lblFreeOut.TabIndex = 2;
            this.lblFreeOut.Text = "免费放行次数";
            // 
            // txtReceiveAmount
            // 
            this.txtReceiveAmount.EditValue = "0";
            this.txtReceiveAmount.Location = new System.Drawing.Point(573, 151);
            this.txtReceiveAmount.Name = "txtReceiveAmount";
            this.txtReceiveAmount.Properties.Mask.EditMask = "f";
            this.txtReceiveAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtReceiveAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtReceiveAmount.Size = new System.Drawing.Size(100, 20);
            this.txtReceiveAmount.TabIndex = 3;
            // 
            // lblReceiveAmount
            // 
            this.lblReceiveAmount.Location = new System.Drawing.Point(432, 154);
            this.lblReceiveAmount.Name = "lblReceiveAmount";
            this.lblReceiveAmount.Size = new System.Drawing.Size(48, 14);
            this.lblReceiveAmount.TabIndex = 2;
            this.lblReceiveAmount.Text = "实际金额";
            // 
            // txtSumCharge
            // 
            this.txtSumCharge.EditValue = "0";
            this.txtSumCharge.Enabled = false;
            this.txtSumCharge.Location = new System.Drawing.Point(227, 251);
            this.txtSumCharge.Name = "txtSumCharge";
            this.txtSumCharge.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSumCharge.Size = new System.Drawing.Size(100, 20);
            this.txtSumCharge.TabIndex = 3;
            // 
            // lblSumCharge
            // 
            this.lblSumCharge.Location = new System.Drawing.Point(86, 254);
            this.lblSumCharge.Name = "lblSumCharge";
            this.lblSumCharge.Size = new System.Drawing.Size(36, 14);
            this.lblSumCharge.TabIndex = 2;
            this.lblSumCharge.Text = "总金额";
            // 
            // txtCharge4
            // 
            this.txtCharge4.EditValue = "0";
            this.txtCharge4.Enabled = false;
            this.txtCharge4.Location = new System.Drawing.Point(227, 202);
            this.txtCharge4.Name = "txtCharge4";
            this.txtCharge4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCharge4.Size = new System.Drawing.Size(100, 20);
            this.txtCharge4.TabIndex = 3;
            // 
            // lblCharge4
            // 
            this.lblCharge4.Location = new System.Drawing.Point(86, 205);
            this.lblCharge4.Name = "lblCharge4";
            this.lblCharge4.Size = new System.Drawing.Size(36, 14);
            this.lblCharge4.TabIndex = 2;
            this.lblCharge4.Text = "营业额";
            // 
            // txtAdvanceAmount
            // 
            this.txtAdvanceAmount.EditValue = "0";
            this.txtAdvanceAmount.Location = new System.Drawing.Point(227, 149);
            this.txtAdvanceAmount.Name = "txtAdvanceAmount";
            this.txtAdvanceAmount.Properties.Mask.EditMask = "f";
            this.txtAdvanceAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAdvanceAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtAdvanceAmount.Size = new System.Drawing.Size(100, 20);
            this.txtAdvanceAmount.TabIndex = 3;
            // 
            // lblAdvanceAmount
            // 
            this.lblAdvanceAmount.Location = new System.Drawing.Point(86, 152);
            this.lblAdvanceAmount.Name = "lblAdvanceAmount";
            this.lblAdvanceAmount.Size = new System.Drawing.Size(48, 14);
            this.lblAdvanceAmount.TabIndex = 2;
            this.lblAdvanceAmount.Text = "预支金额";
            // 
            // txtUserName
            // 
            this.txtUserName.Enabled = false;
            this.txtUserName.Location = new System.Drawing.Point(227, 97);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(100, 20);
            this.txtUserName.TabIndex = 3;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(86, 100);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(60, 14);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "当前操作员";
            // 
            // panelControlbottom
            // 
            this.panelControlbottom.Controls.Add(this.btnCancel);
            this.panelControlbottom.Controls.Add(this.btnOK);
            this.panelControlbottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlbottom.Location = new System.Drawing.Point(0, 463);
            this.panelControlbottom.Name = "panelControlbottom";
            this.panelControlbottom.Size = new System.Drawing.Size(791, 34);
            this.panelControlbottom.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.Location = new System.Drawing.Point(657, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(125, 25);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnOK.Appearance.Options.UseBackColor = true;
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.Location = new System.Drawing.Point(516, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(125, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmUserWork
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(797, 533);
            this.Controls.Add(this.pContentEx);
            this.Name = "frmUserWork";
            this.Text = "人工放行";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOpenGateVisitTC_FormClosing);
            this.Load += new System.EventHandler(this.frmOpenGateVisitTC_Load);
            this.Controls.SetChildIndex(this.pContentEx, 0);
            this.pContentEx.ResumeLayout(false);
            this.pContentEx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpenByHand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreeOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumCharge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCharge4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdvanceAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlbottom)).EndInit();
            this.panelControlbottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pContentEx;
        private DevExpress.XtraEditors.PanelControl panelControlbottom;
        private ElsaFen.UI.ControlBase.SimpleButton btnOK;
        private ElsaFen.UI.ControlBase.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.TextEdit txtFreeOut;
        private DevExpress.XtraEditors.LabelControl lblFreeOut;
        private DevExpress.XtraEditors.TextEdit txtReceiveAmount;
        private DevExpress.XtraEditors.LabelControl lblReceiveAmount;
        private DevExpress.XtraEditors.TextEdit txtSumCharge;
        private DevExpress.XtraEditors.LabelControl lblSumCharge;
        private DevExpress.XtraEditors.TextEdit txtCharge4;
        private DevExpress.XtraEditors.LabelControl lblCharge4;
        private DevExpress.XtraEditors.TextEdit txtAdvanceAmount;
        private DevExpress.XtraEditors.LabelControl lblAdvanceAmount;
        private DevExpress.XtraEditors.TextEdit txtOpenByHand;
        private DevExpress.XtraEditors.LabelControl lblOpenByHand;
    }
}
