namespace ElsaFen.MC.UI.Report
{
    partial class CarSharewareSelectReport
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.StarttimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimelabel = new DevExpress.XtraEditors.LabelControl();
            this.StartTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.PrintBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ExportBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ResetBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.SelectBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.CarTypecomboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.RegisterDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.RegisterLabel = new DevExpress.XtraEditors.LabelControl();
            this.CarTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.CarNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CarNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.Numberlabel = new DevExpress.XtraEditors.LabelControl();
            this.SharewareGridControl = new DevExpress.XtraGrid.GridControl();
            this.SharewareGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.carnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.carname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.registertime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cartypename = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parking_lot = new DevExpress.XtraGrid.Columns.GridColumn();
            this.debt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.strat_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.end_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.SumLbl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarTypecomboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegisterDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegisterDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SharewareGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SharewareGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.StarttimeDateEdit);
            this.panelControl2.Controls.Add(this.EndTimeDateEdit);
            this.panelControl2.Controls.Add(this.EndTimelabel);
            this.panelControl2.Controls.Add(this.StartTimeLabel);
            this.panelControl2.Controls.Add(this.PrintBtn);
            this.panelControl2.Controls.Add(this.ExportBtn);
            this.panelControl2.Controls.Add(this.ResetBtn);
            this.panelControl2.Controls.Add(this.SelectBtn);
            this.panelControl2.Controls.Add(this.CarTypecomboBox);
            this.panelControl2.Controls.Add(this.RegisterDateEdit);
            this.panelControl2.Controls.Add(this.RegisterLabel);
            this.panelControl2.Controls.Add(this.CarTypeLabel);
            this.panelControl2.Controls.Add(this.CarNameTextEdit);
            this.panelControl2.Controls.Add(this.NumberTextEdit);
            this.panelControl2.Controls.Add(this.CarNameLabel);
            this.panelControl2.Controls.Add(this.Numberlabel);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1133, 101);
            this.panelControl2.TabIndex = 0;
            // 
            // StarttimeDateEdit
            // 
            this.StarttimeDateEdit.EditValue = null;
            this.StarttimeDateEdit.Location = new System.Drawing.Point(132, 62);
            this.StarttimeDateEdit.Name = "StarttimeDateEdit";
            this.StarttimeDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.StarttimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StarttimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StarttimeDateEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.StarttimeDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StarttimeDateEdit.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.StarttimeDateEdit.Size = new System.Drawing.Size(140, 20);
            this.StarttimeDateEdit.TabIndex = 61;
            // 
            // EndTimeDateEdit
            // 
            this.EndTimeDateEdit.EditValue = null;
            this.EndTimeDateEdit.Location = new System.Drawing.Point(386, 62);
            this.EndTimeDateEdit.Name = "EndTimeDateEdit";
            this.EndTimeDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.EndTimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndTimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndTimeDateEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.EndTimeDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.EndTimeDateEdit.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.EndTimeDateEdit.Size = new System.Drawing.Size(140, 20);
            this.EndTimeDateEdit.TabIndex = 60;
            // 
            // EndTimelabel
            // 
            this.EndTimelabel.Location = new System.Drawing.Point(294, 65);
            this.EndTimelabel.Name = "EndTimelabel";
            this.EndTimelabel.Size = new System.Drawing.Size(70, 14);
            this.EndTimelabel.TabIndex = 59;
            this.EndTimelabel.Text = "labelControl1";
            // 
            // StartTimeLabel
            // 
            this.StartTimeLabel.Location = new System.Drawing.Point(32, 68);
            this.StartTimeLabel.Name = "StartTimeLabel";
            this.StartTimeLabel.Size = new System.Drawing.Size(70, 14);
            this.StartTimeLabel.TabIndex = 58;
            this.StartTimeLabel.Text = "labelControl1";
            // 
            // PrintBtn
            // 
            this.PrintBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PrintBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.PrintBtn.Appearance.Options.UseBackColor = true;
            this.PrintBtn.Appearance.Options.UseForeColor = true;
            this.PrintBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PrintBtn.Location = new System.Drawing.Point(1028, 69);
            this.PrintBtn.Name = "PrintBtn";
            this.PrintBtn.Size = new System.Drawing.Size(90, 19);
            this.PrintBtn.TabIndex = 15;
            this.PrintBtn.Visible = false;
            this.PrintBtn.Click += new System.EventHandler(this.PrintBtn_Click);
            // 
            // ExportBtn
            // 
            this.ExportBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ExportBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.ExportBtn.Appearance.Options.UseBackColor = true;
            this.ExportBtn.Appearance.Options.UseForeColor = true;
            this.ExportBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ExportBtn.Location = new System.Drawing.Point(904, 69);
            this.ExportBtn.Name = "ExportBtn";
            this.ExportBtn.Size = new System.Drawing.Size(90, 19);
            this.ExportBtn.TabIndex = 16;
            this.ExportBtn.Click += new System.EventHandler(this.ExportBtn_Click);
            // 
            // ResetBtn
            // 
            this.ResetBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ResetBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.ResetBtn.Appearance.Options.UseBackColor = true;
            this.ResetBtn.Appearance.Options.UseForeColor = true;
            this.ResetBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ResetBtn.Location = new System.Drawing.Point(780, 69);
            this.ResetBtn.Name = "ResetBtn";
            this.ResetBtn.Size = new System.Drawing.Size(90, 19);
            this.ResetBtn.TabIndex = 17;
            this.ResetBtn.Click += new System.EventHandler(this.ResetBtn_Click);
            // 
            // SelectBtn
            // 
            this.SelectBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.SelectBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.SelectBtn.Appearance.Options.UseBackColor = true;
            this.SelectBtn.Appearance.Options.UseForeColor = true;
            this.SelectBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SelectBtn.Location = new System.Drawing.Point(656, 69);
            this.SelectBtn.Name = "SelectBtn";
            this.SelectBtn.Size = new System.Drawing.Size(90, 19);
            this.SelectBtn.TabIndex = 18;
            this.SelectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
            // 
            // CarTypecomboBox
            // 
            this.CarTypecomboBox.Location = new System.Drawing.Point(646, 19);
            this.CarTypecomboBox.Name = "CarTypecomboBox";
            this.CarTypecomboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CarTypecomboBox.Properties.Items.AddRange(new object[] {
            " "});
            this.CarTypecomboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CarTypecomboBox.Size = new System.Drawing.Size(140, 20);
            this.CarTypecomboBox.TabIndex = 14;
            // 
            // RegisterDateEdit
            // 
            this.RegisterDateEdit.EditValue = null;
            this.RegisterDateEdit.Location = new System.Drawing.Point(906, 19);
            this.RegisterDateEdit.Name = "RegisterDateEdit";
            this.RegisterDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RegisterDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RegisterDateEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.RegisterDateEdit.Size = new System.Drawing.Size(140, 20);
            this.RegisterDateEdit.TabIndex = 9;
            this.RegisterDateEdit.Visible = false;
            // 
            // RegisterLabel
            // 
            this.RegisterLabel.Location = new System.Drawing.Point(811, 22);
            this.RegisterLabel.Name = "RegisterLabel";
            this.RegisterLabel.Size = new System.Drawing.Size(70, 14);
            this.RegisterLabel.TabIndex = 8;
            this.RegisterLabel.Text = "labelControl1";
            this.RegisterLabel.Visible = false;
            // 
            // CarTypeLabel
            // 
            this.CarTypeLabel.Location = new System.Drawing.Point(551, 22);
            this.CarTypeLabel.Name = "CarTypeLabel";
            this.CarTypeLabel.Size = new System.Drawing.Size(70, 14);
            this.CarTypeLabel.TabIndex = 6;
            this.CarTypeLabel.Text = "labelControl1";
            // 
            // CarNameTextEdit
            // 
            this.CarNameTextEdit.Location = new System.Drawing.Point(386, 19);
            this.CarNameTextEdit.Name = "CarNameTextEdit";
            this.CarNameTextEdit.Size = new System.Drawing.Size(140, 20);
            this.CarNameTextEdit.TabIndex = 2;
            // 
            // NumberTextEdit
            // 
            this.NumberTextEdit.Location = new System.Drawing.Point(130, 19);
            this.NumberTextEdit.Name = "NumberTextEdit";
            this.NumberTextEdit.Size = new System.Drawing.Size(140, 20);
            this.NumberTextEdit.TabIndex = 2;
            // 
            // CarNameLabel
            // 
            this.CarNameLabel.Location = new System.Drawing.Point(291, 22);
            this.CarNameLabel.Name = "CarNameLabel";
            this.CarNameLabel.Size = new System.Drawing.Size(70, 14);
            this.CarNameLabel.TabIndex = 1;
            this.CarNameLabel.Text = "labelControl1";
            // 
            // Numberlabel
            // 
            this.Numberlabel.Location = new System.Drawing.Point(35, 22);
            this.Numberlabel.Name = "Numberlabel";
            this.Numberlabel.Size = new System.Drawing.Size(70, 14);
            this.Numberlabel.TabIndex = 1;
            this.Numberlabel.Text = "labelControl1";
            // 
            // SharewareGridControl
            // 
            this.SharewareGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.SharewareGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SharewareGridControl.Location = new System.Drawing.Point(2, 2);
            this.SharewareGridControl.MainView = this.SharewareGridView;
            this.SharewareGridControl.Name = "SharewareGridControl";
            this.SharewareGridControl.Size = new System.Drawing.Size(1129, 690);
            this.SharewareGridControl.TabIndex = 0;
            this.SharewareGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SharewareGridView});
            // 
            // SharewareGridView
            // 
            this.SharewareGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.carnumber,
            this.carname,
            this.registertime,
            this.cartypename,
            this.parking_lot,
            this.debt,
            this.strat_time,
            this.end_time});
            this.SharewareGridView.GridControl = this.SharewareGridControl;
            this.SharewareGridView.GroupPanelText = " ";
            this.SharewareGridView.Name = "SharewareGridView";
            // 
            // carnumber
            // 
            this.carnumber.Caption = "车牌号码";
            this.carnumber.FieldName = "car_number";
            this.carnumber.Name = "carnumber";
            this.carnumber.Visible = true;
            this.carnumber.VisibleIndex = 0;
            // 
            // carname
            // 
            this.carname.Caption = "车主姓名";
            this.carname.FieldName = "name";
            this.carname.Name = "carname";
            this.carname.Visible = true;
            this.carname.VisibleIndex = 1;
            // 
            // registertime
            // 
            this.registertime.Caption = "登记时间";
            this.registertime.FieldName = "register_time";
            this.registertime.Name = "registertime";
            this.registertime.Visible = true;
            this.registertime.VisibleIndex = 2;
            // 
            // cartypename
            // 
            this.cartypename.Caption = "车型";
            this.cartypename.FieldName = "cartypename";
            this.cartypename.Name = "cartypename";
            this.cartypename.Visible = true;
            this.cartypename.VisibleIndex = 3;
            // 
            // parking_lot
            // 
            this.parking_lot.Caption = "车位号";
            this.parking_lot.FieldName = "parking_lot";
            this.parking_lot.Name = "parking_lot";
            this.parking_lot.Visible = true;
            this.parking_lot.VisibleIndex = 4;
            // 
            // debt
            // 
            this.debt.Caption = "押金";
            this.debt.FieldName = "debt";
            this.debt.Name = "debt";
            this.debt.Visible = true;
            this.debt.VisibleIndex = 5;
            // 
            // strat_time
            // 
            this.strat_time.Caption = "有效期启始时间";
            this.strat_time.FieldName = "strat_time";
            this.strat_time.Name = "strat_time";
            this.strat_time.Visible = true;
            this.strat_time.VisibleIndex = 6;
            // 
            // end_time
            // 
            this.end_time.Caption = "有效期结束时间";
            this.end_time.FieldName = "end_time";
            this.end_time.Name = "end_time";
            this.end_time.Visible = true;
            this.end_time.VisibleIndex = 7;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.SharewareGridControl);
            this.panelControl3.Controls.Add(this.groupControl2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 101);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1133, 729);
            this.panelControl3.TabIndex = 2;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.SumLbl);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl2.Location = new System.Drawing.Point(2, 692);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(1129, 35);
            this.groupControl2.TabIndex = 4;
            // 
            // SumLbl
            // 
            this.SumLbl.Location = new System.Drawing.Point(5, 18);
            this.SumLbl.Name = "SumLbl";
            this.SumLbl.Size = new System.Drawing.Size(60, 14);
            this.SumLbl.TabIndex = 0;
            this.SumLbl.Text = "报表总数：";
            // 
            // CarSharewareSelectReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Name = "CarSharewareSelectReport";
            this.Size = new System.Drawing.Size(1133, 830);
            this.Load += new System.EventHandler(this.CarSharewareSelectReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarTypecomboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegisterDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegisterDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SharewareGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SharewareGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit CarNameTextEdit;
        private DevExpress.XtraEditors.TextEdit NumberTextEdit;
        private DevExpress.XtraEditors.LabelControl CarNameLabel;
        private DevExpress.XtraEditors.LabelControl Numberlabel;
        private DevExpress.XtraGrid.GridControl SharewareGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView SharewareGridView;
        private DevExpress.XtraGrid.Columns.GridColumn carnumber;
        private DevExpress.XtraGrid.Columns.GridColumn carname;
        private DevExpress.XtraGrid.Columns.GridColumn registertime;
        private DevExpress.XtraGrid.Columns.GridColumn cartypename;
        private DevExpress.XtraGrid.Columns.GridColumn debt;
        private DevExpress.XtraGrid.Columns.GridColumn strat_time;
        private DevExpress.XtraGrid.Columns.GridColumn end_time;
        private DevExpress.XtraEditors.DateEdit RegisterDateEdit;
        private DevExpress.XtraEditors.LabelControl RegisterLabel;
        private DevExpress.XtraEditors.LabelControl CarTypeLabel;
        private DevExpress.XtraEditors.ComboBoxEdit CarTypecomboBox;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private ElsaFen.UI.ControlBase.SimpleButton PrintBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ExportBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ResetBtn;
        private ElsaFen.UI.ControlBase.SimpleButton SelectBtn;
        private DevExpress.XtraGrid.Columns.GridColumn parking_lot;
        private DevExpress.XtraEditors.DateEdit StarttimeDateEdit;
        private DevExpress.XtraEditors.DateEdit EndTimeDateEdit;
        private DevExpress.XtraEditors.LabelControl EndTimelabel;
        private DevExpress.XtraEditors.LabelControl StartTimeLabel;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl SumLbl;
    }
}
