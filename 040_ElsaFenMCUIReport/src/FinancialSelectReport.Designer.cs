namespace ElsaFen.MC.UI.Report
{
    partial class FinancialSelectReport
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
            this.BCmboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ShiftLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.FinancialGridControl = new DevExpress.XtraGrid.GridControl();
            this.FinancialGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.duty_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.shift_definition_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.advance_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.turnover = new DevExpress.XtraGrid.Columns.GridColumn();
            this.total_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.actual_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.open_by_hand_num = new DevExpress.XtraGrid.Columns.GridColumn();
            this.freeout_car_num = new DevExpress.XtraGrid.Columns.GridColumn();
            this.confirmuser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.confirm_money = new DevExpress.XtraGrid.Columns.GridColumn();
            this.opttime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.remark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.SumLbl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BCmboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FinancialGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FinancialGridView)).BeginInit();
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
            this.panelControl2.Controls.Add(this.BCmboBox);
            this.panelControl2.Controls.Add(this.ShiftLabel);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1133, 101);
            this.panelControl2.TabIndex = 13;
            // 
            // StarttimeDateEdit
            // 
            this.StarttimeDateEdit.EditValue = null;
            this.StarttimeDateEdit.Location = new System.Drawing.Point(134, 66);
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
            this.StarttimeDateEdit.TabIndex = 57;
            // 
            // EndTimeDateEdit
            // 
            this.EndTimeDateEdit.EditValue = null;
            this.EndTimeDateEdit.Location = new System.Drawing.Point(395, 66);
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
            this.EndTimeDateEdit.TabIndex = 56;
            // 
            // EndTimelabel
            // 
            this.EndTimelabel.Location = new System.Drawing.Point(294, 69);
            this.EndTimelabel.Name = "EndTimelabel";
            this.EndTimelabel.Size = new System.Drawing.Size(70, 14);
            this.EndTimelabel.TabIndex = 55;
            this.EndTimelabel.Text = "labelControl1";
            // 
            // StartTimeLabel
            // 
            this.StartTimeLabel.Location = new System.Drawing.Point(33, 69);
            this.StartTimeLabel.Name = "StartTimeLabel";
            this.StartTimeLabel.Size = new System.Drawing.Size(70, 14);
            this.StartTimeLabel.TabIndex = 54;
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
            this.ExportBtn.Location = new System.Drawing.Point(904, 69);
            this.ExportBtn.Name = "ExportBtn";
            this.ExportBtn.Size = new System.Drawing.Size(90, 19);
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
            this.ResetBtn.Location = new System.Drawing.Point(780, 69);
            this.ResetBtn.Name = "ResetBtn";
            this.ResetBtn.Size = new System.Drawing.Size(90, 19);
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
            this.SelectBtn.Location = new System.Drawing.Point(656, 69);
            this.SelectBtn.Name = "SelectBtn";
            this.SelectBtn.Size = new System.Drawing.Size(90, 19);
            this.SelectBtn.TabIndex = 38;
            this.SelectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
            // 
            // OperatorComboBoxEdit
            // 
            this.OperatorComboBoxEdit.Location = new System.Drawing.Point(134, 20);
            this.OperatorComboBoxEdit.Name = "OperatorComboBoxEdit";
            this.OperatorComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OperatorComboBoxEdit.Properties.Items.AddRange(new object[] {
            " "});
            this.OperatorComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.OperatorComboBoxEdit.Size = new System.Drawing.Size(140, 20);
            this.OperatorComboBoxEdit.TabIndex = 34;
            // 
            // operatorLable
            // 
            this.operatorLable.Location = new System.Drawing.Point(35, 23);
            this.operatorLable.Name = "operatorLable";
            this.operatorLable.Size = new System.Drawing.Size(70, 14);
            this.operatorLable.TabIndex = 33;
            this.operatorLable.Text = "labelControl1";
            // 
            // BCmboBox
            // 
            this.BCmboBox.Location = new System.Drawing.Point(395, 20);
            this.BCmboBox.Name = "BCmboBox";
            this.BCmboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BCmboBox.Properties.Items.AddRange(new object[] {
            " "});
            this.BCmboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.BCmboBox.Size = new System.Drawing.Size(140, 20);
            this.BCmboBox.TabIndex = 30;
            // 
            // ShiftLabel
            // 
            this.ShiftLabel.Location = new System.Drawing.Point(296, 23);
            this.ShiftLabel.Name = "ShiftLabel";
            this.ShiftLabel.Size = new System.Drawing.Size(70, 14);
            this.ShiftLabel.TabIndex = 23;
            this.ShiftLabel.Text = "labelControl1";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.FinancialGridControl);
            this.panelControl3.Controls.Add(this.groupControl2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 101);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1133, 729);
            this.panelControl3.TabIndex = 16;
            // 
            // FinancialGridControl
            // 
            this.FinancialGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.FinancialGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FinancialGridControl.Location = new System.Drawing.Point(2, 2);
            this.FinancialGridControl.MainView = this.FinancialGridView;
            this.FinancialGridControl.Name = "FinancialGridControl";
            this.FinancialGridControl.Size = new System.Drawing.Size(1129, 690);
            this.FinancialGridControl.TabIndex = 2;
            this.FinancialGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.FinancialGridView});
            // 
            // FinancialGridView
            // 
            this.FinancialGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.duty_name,
            this.shift_definition_name,
            this.advance_amount,
            this.turnover,
            this.total_amount,
            this.actual_amount,
            this.open_by_hand_num,
            this.freeout_car_num,
            this.confirmuser,
            this.confirm_money,
            this.opttime,
            this.remark});
            this.FinancialGridView.GridControl = this.FinancialGridControl;
            this.FinancialGridView.GroupPanelText = " ";
            this.FinancialGridView.Name = "FinancialGridView";
            // 
            // duty_name
            // 
            this.duty_name.Caption = "操作员";
            this.duty_name.FieldName = "duty_name";
            this.duty_name.Name = "duty_name";
            this.duty_name.Visible = true;
            this.duty_name.VisibleIndex = 0;
            // 
            // shift_definition_name
            // 
            this.shift_definition_name.Caption = "班次";
            this.shift_definition_name.FieldName = "shift_definition_name";
            this.shift_definition_name.Name = "shift_definition_name";
            this.shift_definition_name.Visible = true;
            this.shift_definition_name.VisibleIndex = 1;
            // 
            // advance_amount
            // 
            this.advance_amount.Caption = "预支金额";
            this.advance_amount.FieldName = "advance_amount";
            this.advance_amount.Name = "advance_amount";
            this.advance_amount.Visible = true;
            this.advance_amount.VisibleIndex = 2;
            // 
            // turnover
            // 
            this.turnover.Caption = "营业额";
            this.turnover.FieldName = "turnover";
            this.turnover.Name = "turnover";
            this.turnover.Visible = true;
            this.turnover.VisibleIndex = 3;
            // 
            // total_amount
            // 
            this.total_amount.Caption = "总金额";
            this.total_amount.FieldName = "total_amount";
            this.total_amount.Name = "total_amount";
            this.total_amount.Visible = true;
            this.total_amount.VisibleIndex = 4;
            // 
            // actual_amount
            // 
            this.actual_amount.Caption = "实际金额";
            this.actual_amount.FieldName = "actual_amount";
            this.actual_amount.Name = "actual_amount";
            this.actual_amount.Visible = true;
            this.actual_amount.VisibleIndex = 5;
            // 
            // open_by_hand_num
            // 
            this.open_by_hand_num.Caption = "手动开闸次数";
            this.open_by_hand_num.FieldName = "open_by_hand_num";
            this.open_by_hand_num.Name = "open_by_hand_num";
            this.open_by_hand_num.Visible = true;
            this.open_by_hand_num.VisibleIndex = 6;
            // 
            // freeout_car_num
            // 
            this.freeout_car_num.Caption = "免费放行次数";
            this.freeout_car_num.FieldName = "freeout_car_num";
            this.freeout_car_num.Name = "freeout_car_num";
            this.freeout_car_num.Visible = true;
            this.freeout_car_num.VisibleIndex = 7;
            // 
            // confirmuser
            // 
            this.confirmuser.Caption = "审核人";
            this.confirmuser.FieldName = "confirmuser";
            this.confirmuser.Name = "confirmuser";
            this.confirmuser.Visible = true;
            this.confirmuser.VisibleIndex = 8;
            // 
            // confirm_money
            // 
            this.confirm_money.Caption = "核对金额";
            this.confirm_money.FieldName = "confirm_money";
            this.confirm_money.Name = "confirm_money";
            this.confirm_money.Visible = true;
            this.confirm_money.VisibleIndex = 9;
            // 
            // opttime
            // 
            this.opttime.Caption = "核对日期";
            this.opttime.FieldName = "opttime";
            this.opttime.Name = "opttime";
            this.opttime.Visible = true;
            this.opttime.VisibleIndex = 10;
            // 
            // remark
            // 
            this.remark.Caption = "备注";
            this.remark.FieldName = "remark";
            this.remark.Name = "remark";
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
            // FinancialSelectReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Name = "FinancialSelectReport";
            this.Size = new System.Drawing.Size(1133, 830);
            this.Load += new System.EventHandler(this.FinancialSelectReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BCmboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FinancialGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FinancialGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit OperatorComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl operatorLable;
        private DevExpress.XtraEditors.ComboBoxEdit BCmboBox;
        private DevExpress.XtraEditors.LabelControl ShiftLabel;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl FinancialGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView FinancialGridView;
        private DevExpress.XtraGrid.Columns.GridColumn duty_name;
        private DevExpress.XtraGrid.Columns.GridColumn shift_definition_name;
        private DevExpress.XtraGrid.Columns.GridColumn advance_amount;
        private DevExpress.XtraGrid.Columns.GridColumn turnover;
        private DevExpress.XtraGrid.Columns.GridColumn total_amount;
        private DevExpress.XtraGrid.Columns.GridColumn actual_amount;
        private DevExpress.XtraGrid.Columns.GridColumn open_by_hand_num;
        private DevExpress.XtraGrid.Columns.GridColumn freeout_car_num;
        private DevExpress.XtraGrid.Columns.GridColumn confirmuser;
        private DevExpress.XtraGrid.Columns.GridColumn confirm_money;
        private DevExpress.XtraGrid.Columns.GridColumn opttime;
        private DevExpress.XtraGrid.Columns.GridColumn remark;
        private ElsaFen.UI.ControlBase.SimpleButton PrintBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ExportBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ResetBtn;
        private ElsaFen.UI.ControlBase.SimpleButton SelectBtn;
        private DevExpress.XtraEditors.DateEdit StarttimeDateEdit;
        private DevExpress.XtraEditors.DateEdit EndTimeDateEdit;
        private DevExpress.XtraEditors.LabelControl EndTimelabel;
        private DevExpress.XtraEditors.LabelControl StartTimeLabel;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl SumLbl;





    }
}
