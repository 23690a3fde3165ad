namespace ElsaFen.MC.UI.Report
{
    partial class CarDelaySelectReport
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl CarDelayGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView CarDelayGridView;
        private DevExpress.XtraGrid.Columns.GridColumn carnumber;
        private DevExpress.XtraGrid.Columns.GridColumn fullname;
        private DevExpress.XtraGrid.Columns.GridColumn deptname;
        private DevExpress.XtraGrid.Columns.GridColumn create_operator;
        private DevExpress.XtraGrid.Columns.GridColumn create_time;
        private DevExpress.XtraGrid.Columns.GridColumn cartypename;
        private DevExpress.XtraGrid.Columns.GridColumn debt;
        private DevExpress.XtraGrid.Columns.GridColumn start_time;
        private DevExpress.XtraGrid.Columns.GridColumn end_time;
        private DevExpress.XtraEditors.ComboBoxEdit CarTypecomboBox;
        private DevExpress.XtraEditors.LabelControl CarTypeLabel;
        private DevExpress.XtraEditors.TextEdit CarNameTextEdit;
        private DevExpress.XtraEditors.TextEdit NumberTextEdit;
        private DevExpress.XtraEditors.LabelControl CarNameLabel;
        private DevExpress.XtraEditors.LabelControl Numberlabel;
        private DevExpress.XtraEditors.ComboBoxEdit OperatorComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl operatorLable;
        private DevExpress.XtraEditors.ComboBoxEdit DepartmentComboBox;
        private DevExpress.XtraEditors.LabelControl DepartmentLabel;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private ElsaFen.UI.ControlBase.SimpleButton PrintBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ExportBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ResetBtn;
        private ElsaFen.UI.ControlBase.SimpleButton SelectBtn;
        private DevExpress.XtraEditors.DateEdit StarttimeDateEdit;
        private DevExpress.XtraEditors.DateEdit EndTimeDateEdit;
        private DevExpress.XtraEditors.LabelControl EndTimelabel;
        private DevExpress.XtraEditors.LabelControl StartTimeLabel;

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
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.StarttimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimelabel = new DevExpress.XtraEditors.LabelControl();
            this.StartTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.PrintBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ExportBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ResetBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.SelectBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.OperatorComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.operatorLable = new DevExpress.XtraEditors.LabelControl();
            this.DepartmentComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DepartmentLabel = new DevExpress.XtraEditors.LabelControl();
            this.CarTypecomboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CarTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.CarNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CarNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.Numberlabel = new DevExpress.XtraEditors.LabelControl();
            this.CarDelayGridControl = new DevExpress.XtraGrid.GridControl();
            this.CarDelayGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.carnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.fullname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deptname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.create_operator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.create_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cartypename = new DevExpress.XtraGrid.Columns.GridColumn();
            this.debt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.start_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.end_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.timespan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.SumLbl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepartmentComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarTypecomboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarDelayGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarDelayGridView)).BeginInit();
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
            this.panelControl2.Controls.Add(this.OperatorComboBoxEdit);
            this.panelControl2.Controls.Add(this.operatorLable);
            this.panelControl2.Controls.Add(this.DepartmentComboBox);
            this.panelControl2.Controls.Add(this.DepartmentLabel);
            this.panelControl2.Controls.Add(this.CarTypecomboBox);
            this.panelControl2.Controls.Add(this.CarTypeLabel);
            this.panelControl2.Controls.Add(this.CarNameTextEdit);
            this.panelControl2.Controls.Add(this.NumberTextEdit);
            this.panelControl2.Controls.Add(this.CarNameLabel);
            this.panelControl2.Controls.Add(this.Numberlabel);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1133, 101);
            this.panelControl2.TabIndex = 3;
            // 
            // StarttimeDateEdit
            // 
            this.StarttimeDateEdit.EditValue = null;
            this.StarttimeDateEdit.Location = new System.Drawing.Point(122, 61);
            this.StarttimeDateEdit.Name = "StarttimeDateEdit";
            this.StarttimeDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.StarttimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StarttimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StarttimeDateEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.StarttimeDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StarttimeDateEdit.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.StarttimeDateEdit.Size = new System.Drawing.Size(140, 20);
            this.StarttimeDateEdit.TabIndex = 73;
            // 
            // EndTimeDateEdit
            // 
            this.EndTimeDateEdit.EditValue = null;
            this.EndTimeDateEdit.Location = new System.Drawing.Point(362, 61);
            this.EndTimeDateEdit.Name = "EndTimeDateEdit";
            this.EndTimeDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.EndTimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndTimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndTimeDateEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.EndTimeDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.EndTimeDateEdit.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.EndTimeDateEdit.Size = new System.Drawing.Size(140, 20);
            this.EndTimeDateEdit.TabIndex = 72;
            // 
            // EndTimelabel
            // 
            this.EndTimelabel.Location = new System.Drawing.Point(277, 64);
            this.EndTimelabel.Name = "EndTimelabel";
            this.EndTimelabel.Size = new System.Drawing.Size(70, 14);
            this.EndTimelabel.TabIndex = 71;
            this.EndTimelabel.Text = "labelControl1";
            // 
            // StartTimeLabel
            // 
            this.StartTimeLabel.Location = new System.Drawing.Point(37, 64);
            this.StartTimeLabel.Name = "StartTimeLabel";
            this.StartTimeLabel.Size = new System.Drawing.Size(70, 14);
            this.StartTimeLabel.TabIndex = 70;
            this.StartTimeLabel.Text = "labelControl1";
            // 
            // PrintBtn
            // 
            this.PrintBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PrintBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.PrintBtn.Appearance.Options.UseBackColor = true;
            this.PrintBtn.Appearance.Options.UseForeColor = true;
            this.PrintBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PrintBtn.Location = new System.Drawing.Point(1030, 64);
            this.PrintBtn.Name = "PrintBtn";
            this.PrintBtn.Size = new System.Drawing.Size(91, 19);
            this.PrintBtn.TabIndex = 35;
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
            this.ExportBtn.Location = new System.Drawing.Point(932, 64);
            this.ExportBtn.Name = "ExportBtn";
            this.ExportBtn.Size = new System.Drawing.Size(91, 19);
            this.ExportBtn.TabIndex = 36;
            this.ExportBtn.Click += new System.EventHandler(this.ExportBtn_Click);
            // 
            // ResetBtn
            // 
            this.ResetBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ResetBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.ResetBtn.Appearance.Options.UseBackColor = true;
            this.ResetBtn.Appearance.Options.UseForeColor = true;
            this.ResetBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ResetBtn.Location = new System.Drawing.Point(834, 64);
            this.ResetBtn.Name = "ResetBtn";
            this.ResetBtn.Size = new System.Drawing.Size(91, 19);
            this.ResetBtn.TabIndex = 37;
            this.ResetBtn.Click += new System.EventHandler(this.ResetBtn_Click);
            // 
            // SelectBtn
            // 
            this.SelectBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.SelectBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.SelectBtn.Appearance.Options.UseBackColor = true;
            this.SelectBtn.Appearance.Options.UseForeColor = true;
            this.SelectBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SelectBtn.Location = new System.Drawing.Point(719, 64);
            this.SelectBtn.Name = "SelectBtn";
            this.SelectBtn.Size = new System.Drawing.Size(91, 19);
            this.SelectBtn.TabIndex = 38;
            this.SelectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
            // 
            // OperatorComboBoxEdit
            // 
            this.OperatorComboBoxEdit.Location = new System.Drawing.Point(902, 20);
            this.OperatorComboBoxEdit.Name = "OperatorComboBoxEdit";
            this.OperatorComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OperatorComboBoxEdit.Properties.Items.AddRange(new object[] {
            " "});
            this.OperatorComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.OperatorComboBoxEdit.Size = new System.Drawing.Size(100, 20);
            this.OperatorComboBoxEdit.TabIndex = 34;
            // 
            // operatorLable
            // 
            this.operatorLable.Location = new System.Drawing.Point(819, 23);
            this.operatorLable.Name = "operatorLable";
            this.operatorLable.Size = new System.Drawing.Size(70, 14);
            this.operatorLable.TabIndex = 33;
            this.operatorLable.Text = "labelControl1";
            // 
            // DepartmentComboBox
            // 
            this.DepartmentComboBox.Location = new System.Drawing.Point(706, 20);
            this.DepartmentComboBox.Name = "DepartmentComboBox";
            this.DepartmentComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DepartmentComboBox.Properties.Items.AddRange(new object[] {
            " "});
            this.DepartmentComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.DepartmentComboBox.Size = new System.Drawing.Size(100, 20);
            this.DepartmentComboBox.TabIndex = 32;
            // 
            // DepartmentLabel
            // 
            this.DepartmentLabel.Location = new System.Drawing.Point(623, 23);
            this.DepartmentLabel.Name = "DepartmentLabel";
            this.DepartmentLabel.Size = new System.Drawing.Size(70, 14);
            this.DepartmentLabel.TabIndex = 31;
            this.DepartmentLabel.Text = "labelControl1";
            // 
            // CarTypecomboBox
            // 
            this.CarTypecomboBox.Location = new System.Drawing.Point(510, 20);
            this.CarTypecomboBox.Name = "CarTypecomboBox";
            this.CarTypecomboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CarTypecomboBox.Properties.Items.AddRange(new object[] {
            " "});
            this.CarTypecomboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CarTypecomboBox.Size = new System.Drawing.Size(100, 20);
            this.CarTypecomboBox.TabIndex = 30;
            // 
            // CarTypeLabel
            // 
            this.CarTypeLabel.Location = new System.Drawing.Point(427, 23);
            this.CarTypeLabel.Name = "CarTypeLabel";
            this.CarTypeLabel.Size = new System.Drawing.Size(70, 14);
            this.CarTypeLabel.TabIndex = 23;
            this.CarTypeLabel.Text = "labelControl1";
            // 
            // CarNameTextEdit
            // 
            this.CarNameTextEdit.Location = new System.Drawing.Point(314, 20);
            this.CarNameTextEdit.Name = "CarNameTextEdit";
            this.CarNameTextEdit.Size = new System.Drawing.Size(100, 20);
            this.CarNameTextEdit.TabIndex = 18;
            // 
            // NumberTextEdit
            // 
            this.NumberTextEdit.Location = new System.Drawing.Point(118, 20);
            this.NumberTextEdit.Name = "NumberTextEdit";
            this.NumberTextEdit.Size = new System.Drawing.Size(100, 20);
            this.NumberTextEdit.TabIndex = 19;
            // 
            // CarNameLabel
            // 
            this.CarNameLabel.Location = new System.Drawing.Point(231, 23);
            this.CarNameLabel.Name = "CarNameLabel";
            this.CarNameLabel.Size = new System.Drawing.Size(70, 14);
            this.CarNameLabel.TabIndex = 16;
            this.CarNameLabel.Text = "labelControl1";
            // 
            // Numberlabel
            // 
            this.Numberlabel.Location = new System.Drawing.Point(35, 23);
            this.Numberlabel.Name = "Numberlabel";
            this.Numberlabel.Size = new System.Drawing.Size(70, 14);
            this.Numberlabel.TabIndex = 17;
            this.Numberlabel.Text = "labelControl1";
            // 
            // CarDelayGridControl
            // 
            this.CarDelayGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.CarDelayGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CarDelayGridControl.Location = new System.Drawing.Point(2, 2);
            this.CarDelayGridControl.MainView = this.CarDelayGridView;
            this.CarDelayGridControl.Name = "CarDelayGridControl";
            this.CarDelayGridControl.Size = new System.Drawing.Size(1129, 690);
            this.CarDelayGridControl.TabIndex = 1;
            this.CarDelayGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.CarDelayGridView});
            // 
            // CarDelayGridView
            // 
            this.CarDelayGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.carnumber,
            this.fullname,
            this.deptname,
            this.create_operator,
            this.create_time,
            this.cartypename,
            this.debt,
            this.start_time,
            this.end_time,
            this.timespan});
            this.CarDelayGridView.GridControl = this.CarDelayGridControl;
            this.CarDelayGridView.GroupPanelText = " ";
            this.CarDelayGridView.Name = "CarDelayGridView";
            // 
            // carnumber
            // 
            this.carnumber.Caption = "车牌号码";
            this.carnumber.FieldName = "car_number";
            this.carnumber.Name = "carnumber";
            this.carnumber.Visible = true;
            this.carnumber.VisibleIndex = 0;
            // 
            // fullname
            // 
            this.fullname.Caption = "车主姓名";
            this.fullname.FieldName = "fullname";
            this.fullname.Name = "fullname";
            this.fullname.Visible = true;
            this.fullname.VisibleIndex = 1;
            // 
            // deptname
            // 
            this.deptname.Caption = "部门";
            this.deptname.FieldName = "deptname";
            this.deptname.Name = "deptname";
            this.deptname.Visible = true;
            this.deptname.VisibleIndex = 2;
            // 
            // create_operator
            // 
            this.create_operator.Caption = "操作员";
            this.create_operator.FieldName = "create_operator";
            this.create_operator.Name = "create_operator";
            this.create_operator.Visible = true;
            this.create_operator.VisibleIndex = 3;
            // 
            // create_time
            // 
            this.create_time.Caption = "操作时间";
            this.create_time.FieldName = "create_time";
            this.create_time.Name = "create_time";
            this.create_time.Visible = true;
            this.create_time.VisibleIndex = 4;
            // 
            // cartypename
            // 
            this.cartypename.Caption = "车型";
            this.cartypename.FieldName = "cartypename";
            this.cartypename.Name = "cartypename";
            this.cartypename.Visible = true;
            this.cartypename.VisibleIndex = 5;
            // 
            // debt
            // 
            this.debt.Caption = "押金";
            this.debt.FieldName = "debt";
            this.debt.Name = "debt";
            this.debt.Visible = true;
            this.debt.VisibleIndex = 6;
            // 
            // start_time
            // 
            this.start_time.Caption = "开始时间";
            this.start_time.FieldName = "start_time";
            this.start_time.Name = "start_time";
            this.start_time.Visible = true;
            this.start_time.VisibleIndex = 7;
            // 
            // end_time
            // 
            this.end_time.Caption = "结束时间";
            this.end_time.FieldName = "end_time";
            this.end_time.Name = "end_time";
            this.end_time.Visible = true;
            this.end_time.VisibleIndex = 8;
            // 
            // timespan
            // 
            this.timespan.Caption = "有效期(天)";
            this.timespan.FieldName = "timespan";
            this.timespan.Name = "timespan";
            this.timespan.Visible = true;
            this.timespan.VisibleIndex = 9;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.CarDelayGridControl);
            this.panelControl3.Controls.Add(this.groupControl2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 101);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1133, 729);
            this.panelControl3.TabIndex = 10;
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
            // CarDelaySelectReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Name = "CarDelaySelectReport";
            this.Size = new System.Drawing.Size(1133, 830);
            this.Load += new System.EventHandler(this.CarDelaySelectReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepartmentComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarTypecomboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarDelayGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarDelayGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl SumLbl;
        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn timespan;
    }
}
