namespace ElsaFen.MC.UI.Report
{
    partial class DataFieldFormat
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFieldFormat = new DevExpress.XtraEditors.LabelControl();
            this.cmbFields = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDataField = new DevExpress.XtraEditors.LabelControl();
            this.pnlDateTime = new System.Windows.Forms.Panel();
            this.cmbDatetimeFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pnlDataField = new System.Windows.Forms.Panel();
            this.pnlState = new System.Windows.Forms.Panel();
            this.edtOutSymbol = new DevExpress.XtraEditors.TextEdit();
            this.lblOut = new DevExpress.XtraEditors.LabelControl();
            this.edtInSymbol = new DevExpress.XtraEditors.TextEdit();
            this.lblIn = new DevExpress.XtraEditors.LabelControl();
            this.pnlFieldChar = new System.Windows.Forms.Panel();
            this.lblFieldChar = new DevExpress.XtraEditors.LabelControl();
            this.cmbFieldChar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pnlReservedField = new System.Windows.Forms.Panel();
            this.lblNoOfChar = new DevExpress.XtraEditors.LabelControl();
            this.edtNoOfChar = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFields.Properties)).BeginInit();
            this.pnlDateTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDatetimeFormat.Properties)).BeginInit();
            this.pnlDataField.SuspendLayout();
            this.pnlState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtOutSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtInSymbol.Properties)).BeginInit();
            this.pnlFieldChar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFieldChar.Properties)).BeginInit();
            this.pnlReservedField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtNoOfChar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFieldFormat
            // 
            this.lblFieldFormat.Location = new System.Drawing.Point(0, 5);
            this.lblFieldFormat.Name = "lblFieldFormat";
            this.lblFieldFormat.Size = new System.Drawing.Size(38, 14);
            this.lblFieldFormat.TabIndex = 12;
            this.lblFieldFormat.Text = "Format";
            // 
            // cmbFields
            // 
            this.cmbFields.Location = new System.Drawing.Point(116, 2);
            this.cmbFields.Name = "cmbFields";
            this.cmbFields.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.cmbFields.Properties.Appearance.Options.UseBackColor = true;
            this.cmbFields.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFields.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbFields.Size = new System.Drawing.Size(135, 20);
            this.cmbFields.TabIndex = 11;
            this.cmbFields.SelectedIndexChanged += new System.EventHandler(this.cmbFields_SelectedIndexChanged);
            // 
            // lblDataField
            // 
            this.lblDataField.Location = new System.Drawing.Point(0, 5);
            this.lblDataField.Name = "lblDataField";
            this.lblDataField.Size = new System.Drawing.Size(87, 14);
            this.lblDataField.TabIndex = 10;
            this.lblDataField.Text = "Data Field No. 1";
            // 
            // pnlDateTime
            // 
            this.pnlDateTime.Controls.Add(this.lblFieldFormat);
            this.pnlDateTime.Controls.Add(this.cmbDatetimeFormat);
            this.pnlDateTime.Location = new System.Drawing.Point(311, 3);
            this.pnlDateTime.Name = "pnlDateTime";
            this.pnlDateTime.Size = new System.Drawing.Size(322, 23);
            this.pnlDateTime.TabIndex = 1;
            this.pnlDateTime.Visible = false;
            // 
            // cmbDatetimeFormat
            // 
            this.cmbDatetimeFormat.Location = new System.Drawing.Point(97, 2);
            this.cmbDatetimeFormat.Name = "cmbDatetimeFormat";
            this.cmbDatetimeFormat.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.cmbDatetimeFormat.Properties.Appearance.Options.UseBackColor = true;
            this.cmbDatetimeFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDatetimeFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbDatetimeFormat.Size = new System.Drawing.Size(150, 20);
            this.cmbDatetimeFormat.TabIndex = 13;
            // 
            // pnlDataField
            // 
            this.pnlDataField.Controls.Add(this.cmbFields);
            this.pnlDataField.Controls.Add(this.lblDataField);
            this.pnlDataField.Location = new System.Drawing.Point(3, 3);
            this.pnlDataField.Name = "pnlDataField";
            this.pnlDataField.Size = new System.Drawing.Size(304, 23);
            this.pnlDataField.TabIndex = 0;
            // 
            // pnlState
            // 
            this.pnlState.Controls.Add(this.edtOutSymbol);
            this.pnlState.Controls.Add(this.lblOut);
            this.pnlState.Controls.Add(this.edtInSymbol);
            this.pnlState.Controls.Add(this.lblIn);
            this.pnlState.Location = new System.Drawing.Point(311, 3);
            this.pnlState.Name = "pnlState";
            this.pnlState.Size = new System.Drawing.Size(510, 23);
            this.pnlState.TabIndex = 2;
            this.pnlState.Visible = false;
            // 
            // edtOutSymbol
            // 
            this.edtOutSymbol.Location = new System.Drawing.Point(344, 3);
            this.edtOutSymbol.Name = "edtOutSymbol";
            this.edtOutSymbol.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.edtOutSymbol.Properties.Appearance.Options.UseBackColor = true;
            this.edtOutSymbol.Size = new System.Drawing.Size(150, 20);
            this.edtOutSymbol.TabIndex = 3;
            // 
            // lblOut
            // 
            this.lblOut.Location = new System.Drawing.Point(274, 6);
            this.lblOut.Name = "lblOut";
            this.lblOut.Size = new System.Drawing.Size(64, 14);
            this.lblOut.TabIndex = 2;
            this.lblOut.Text = "Out Symbol";
            // 
            // edtInSymbol
            // 
            this.edtInSymbol.Location = new System.Drawing.Point(97, 2);
            this.edtInSymbol.Name = "edtInSymbol";
            this.edtInSymbol.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.edtInSymbol.Properties.Appearance.Options.UseBackColor = true;
            this.edtInSymbol.Size = new System.Drawing.Size(150, 20);
            this.edtInSymbol.TabIndex = 1;
            // 
            // lblIn
            // 
            this.lblIn.Location = new System.Drawing.Point(3, 5);
            this.lblIn.Name = "lblIn";
            this.lblIn.Size = new System.Drawing.Size(54, 14);
            this.lblIn.TabIndex = 0;
            this.lblIn.Text = "In Symbol";
            // 
            // pnlFieldChar
            // 
            this.pnlFieldChar.Controls.Add(this.lblFieldChar);
            this.pnlFieldChar.Controls.Add(this.cmbFieldChar);
            this.pnlFieldChar.Location = new System.Drawing.Point(311, 3);
            this.pnlFieldChar.Name = "pnlFieldChar";
            this.pnlFieldChar.Size = new System.Drawing.Size(322, 23);
            this.pnlFieldChar.TabIndex = 3;
            this.pnlFieldChar.Visible = false;
            // 
            // lblFieldChar
            // 
            this.lblFieldChar.Location = new System.Drawing.Point(0, 5);
            this.lblFieldChar.Name = "lblFieldChar";
            this.lblFieldChar.Size = new System.Drawing.Size(58, 14);
            this.lblFieldChar.TabIndex = 12;
            this.lblFieldChar.Text = "No of Char";
            // 
            // cmbFieldChar
            // 
            this.cmbFieldChar.Location = new System.Drawing.Point(97, 2);
            this.cmbFieldChar.Name = "cmbFieldChar";
            this.cmbFieldChar.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.cmbFieldChar.Properties.Appearance.Options.UseBackColor = true;
            this.cmbFieldChar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFieldChar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbFieldChar.Size = new System.Drawing.Size(150, 20);
            this.cmbFieldChar.TabIndex = 13;
            // 
            // pnlReservedField
            // 
            this.pnlReservedField.Controls.Add(this.lblNoOfChar);
            this.pnlReservedField.Controls.Add(this.edtNoOfChar);
            this.pnlReservedField.Location = new System.Drawing.Point(311, 3);
            this.pnlReservedField.Name = "pnlReservedField";
            this.pnlReservedField.Size = new System.Drawing.Size(322, 23);
            this.pnlReservedField.TabIndex = 4;
            // 
            // lblNoOfChar
            // 
            this.lblNoOfChar.Location = new System.Drawing.Point(0, 5);
            this.lblNoOfChar.Name = "lblNoOfChar";
            this.lblNoOfChar.Size = new System.Drawing.Size(58, 14);
            this.lblNoOfChar.TabIndex = 12;
            this.lblNoOfChar.Text = "No of Char";
            // 
            // edtNoOfChar
            // 
            this.edtNoOfChar.Location = new System.Drawing.Point(97, 2);
            this.edtNoOfChar.Name = "edtNoOfChar";
            this.edtNoOfChar.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.edtNoOfChar.Properties.Appearance.Options.UseBackColor = true;
            this.edtNoOfChar.Size = new System.Drawing.Size(150, 20);
            this.edtNoOfChar.TabIndex = 13;
            // 
            // DataFieldFormat
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlDataField);
            this.Controls.Add(this.pnlReservedField);
            this.Controls.Add(this.pnlFieldChar);
            this.Controls.Add(this.pnlState);
            this.Controls.Add(this.pnlDateTime);
            this.Name = "DataFieldFormat";
            this.Size = new System.Drawing.Size(824, 28);
            ((System.ComponentModel.ISupportInitialize)(this.cmbFields.Properties)).EndInit();
            this.pnlDateTime.ResumeLayout(false);
            this.pnlDateTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDatetimeFormat.Properties)).EndInit();
            this.pnlDataField.ResumeLayout(false);
            this.pnlDataField.PerformLayout();
            this.pnlState.ResumeLayout(false);
            this.pnlState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtOutSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtInSymbol.Properties)).EndInit();
            this.pnlFieldChar.ResumeLayout(false);
            this.pnlFieldChar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFieldChar.Properties)).EndInit();
            this.pnlReservedField.ResumeLayout(false);
            this.pnlReservedField.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtNoOfChar.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblFieldFormat;
        private DevExpress.XtraEditors.ComboBoxEdit cmbFields;
        private DevExpress.XtraEditors.LabelControl lblDataField;
        private System.Windows.Forms.Panel pnlDateTime;
        private DevExpress.XtraEditors.ComboBoxEdit cmbDatetimeFormat;
        private System.Windows.Forms.Panel pnlDataField;
        private System.Windows.Forms.Panel pnlState;
        private DevExpress.XtraEditors.LabelControl lblIn;
        private DevExpress.XtraEditors.TextEdit edtOutSymbol;
        private DevExpress.XtraEditors.LabelControl lblOut;
        private DevExpress.XtraEditors.TextEdit edtInSymbol;
        private System.Windows.Forms.Panel pnlFieldChar;
        private DevExpress.XtraEditors.LabelControl lblFieldChar;
        private DevExpress.XtraEditors.ComboBoxEdit cmbFieldChar;
        private System.Windows.Forms.Panel pnlReservedField;
        private DevExpress.XtraEditors.LabelControl lblNoOfChar;
        private DevExpress.XtraEditors.TextEdit edtNoOfChar;

    }
}
