namespace ElsaFen.MC.UI.Report
{
    partial class CarInSelectReport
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.PrintBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ExportBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ResetBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.SelectBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.StarttimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimelabel = new DevExpress.XtraEditors.LabelControl();
            this.StartTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.OperatorComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.operatorLable = new DevExpress.XtraEditors.LabelControl();
            this.CarTypecomboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CarTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.NumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Numberlabel = new DevExpress.XtraEditors.LabelControl();
            this.CarInGridControl = new DevExpress.XtraGrid.GridControl();
            this.CarInGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.carnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CarTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.check_in_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.channel_in_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.channel_state = new DevExpress.XtraGrid.Columns.GridColumn();
            this.event_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.username = new DevExpress.XtraGrid.Columns.GridColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.CarTypecomboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarInGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarInGridView)).BeginInit();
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
            this.panelControl2.Controls.Add(this.PrintBtn);
            this.panelControl2.Controls.Add(this.ExportBtn);
            this.panelControl2.Controls.Add(this.ResetBtn);
            this.panelControl2.Controls.Add(this.SelectBtn);
            this.panelControl2.Controls.Add(this.StarttimeDateEdit);
            this.panelControl2.Controls.Add(this.EndTimeDateEdit);
            this.panelControl2.Controls.Add(this.EndTimelabel);
            this.panelControl2.Controls.Add(this.StartTimeLabel);
            this.panelControl2.Controls.Add(this.OperatorComboBoxEdit);
            this.panelControl2.Controls.Add(this.operatorLable);
            this.panelControl2.Controls.Add(this.CarTypecomboBox);
            this.panelControl2.Controls.Add(this.CarTypeLabel);
            this.panelControl2.Controls.Add(this.NumberTextEdit);
            this.panelControl2.Controls.Add(this.Numberlabel);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1133, 101);
            this.panelControl2.TabIndex = 2;
            // 
            // PrintBtn
            // 
            this.PrintBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PrintBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.PrintBtn.Appearance.Options.UseBackColor = true;
            this.PrintBtn.Appearance.Options.UseForeColor = true;
            this.PrintBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PrintBtn.Location = new System.Drawing.Point(1031, 69);
            this.PrintBtn.Name = "PrintBtn";
            this.PrintBtn.Size = new System.Drawing.Size(90, 19);
            this.PrintBtn.TabIndex = 66;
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
            this.ExportBtn.Location = new System.Drawing.Point(907, 69);
            this.ExportBtn.Name = "ExportBtn";
            this.ExportBtn.Size = new System.Drawing.Size(90, 19);
            this.ExportBtn.TabIndex = 67;
            this.ExportBtn.Click += new System.EventHandler(this.ExportBtn_Click);
            // 
            // ResetBtn
            // 
            this.ResetBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ResetBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.ResetBtn.Appearance.Options.UseBackColor = true;
            this.ResetBtn.Appearance.Options.UseForeColor = true;
            this.ResetBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ResetBtn.Location = new System.Drawing.Point(783, 69);
            this.ResetBtn.Name = "ResetBtn";
            this.ResetBtn.Size = new System.Drawing.Size(90, 19);
            this.ResetBtn.TabIndex = 68;
            this.ResetBtn.Click += new System.EventHandler(this.ResetBtn_Click);
            // 
            // SelectBtn
            // 
            this.SelectBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.SelectBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.SelectBtn.Appearance.Options.UseBackColor = true;
            this.SelectBtn.Appearance.Options.UseForeColor = true;
            this.SelectBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SelectBtn.Location = new System.Drawing.Point(659, 69);
            this.SelectBtn.Name = "SelectBtn";
            this.SelectBtn.Size = new System.Drawing.Size(90, 19);
            this.SelectBtn.TabIndex = 69;
            this.SelectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
            // 
            // StarttimeDateEdit
            // 
            this.StarttimeDateEdit.EditValue = null;
            this.StarttimeDateEdit.Location = new System.Drawing.Point(137, 66);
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
            this.StarttimeDateEdit.TabIndex = 65;
            // 
            // EndTimeDateEdit
            // 
            this.EndTimeDateEdit.EditValue = null;
            this.EndTimeDateEdit.Location = new System.Drawing.Point(405, 66);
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
            this.EndTimeDateEdit.TabIndex = 64;
            // 
            // EndTimelabel
            // 
            this.EndTimelabel.Location = new System.Drawing.Point(306, 69);
            this.EndTimelabel.Name = "EndTimelabel";
            this.EndTimelabel.Size = new System.Drawing.Size(70, 14);
            this.EndTimelabel.TabIndex = 63;
            this.EndTimelabel.Text = "labelControl1";
            // 
            // StartTimeLabel
            // 
            this.StartTimeLabel.Location = new System.Drawing.Point(38, 69);
            this.StartTimeLabel.Name = "StartTimeLabel";
            this.StartTimeLabel.Size = new System.Drawing.Size(70, 14);
            this.StartTimeLabel.TabIndex = 62;
            this.StartTimeLabel.Text = "labelControl1";
            // 
            // OperatorComboBoxEdit
            // 
            this.OperatorComboBoxEdit.Location = new System.Drawing.Point(670, 20);
            this.OperatorComboBoxEdit.Name = "OperatorComboBoxEdit";
            this.OperatorComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OperatorComboBoxEdit.Properties.Items.AddRange(new object[] {
            " "});
            this.OperatorComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.OperatorComboBoxEdit.Size = new System.Drawing.Size(140, 20);
            this.OperatorComboBoxEdit.TabIndex = 40;
            // 
            // operatorLable
            // 
            this.operatorLable.Location = new System.Drawing.Point(571, 23);
            this.operatorLable.Name = "operatorLable";
            this.operatorLable.Size = new System.Drawing.Size(70, 14);
            this.operatorLable.TabIndex = 39;
            this.operatorLable.Text = "labelControl1";
            // 
            // CarTypecomboBox
            // 
            this.CarTypecomboBox.Location = new System.Drawing.Point(405, 20);
            this.CarTypecomboBox.Name = "CarTypecomboBox";
            this.CarTypecomboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CarTypecomboBox.Properties.Items.AddRange(new object[] {
            " "});
            this.CarTypecomboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.CarTypecomboBox.Size = new System.Drawing.Size(140, 20);
            this.CarTypecomboBox.TabIndex = 38;
            // 
            // CarTypeLabel
            // 
            this.CarTypeLabel.Location = new System.Drawing.Point(303, 23);
            this.CarTypeLabel.Name = "CarTypeLabel";
            this.CarTypeLabel.Size = new System.Drawing.Size(70, 14);
            this.CarTypeLabel.TabIndex = 37;
            this.CarTypeLabel.Text = "labelControl1";
            // 
            // NumberTextEdit
            // 
            this.NumberTextEdit.Location = new System.Drawing.Point(137, 20);
            this.NumberTextEdit.Name = "NumberTextEdit";
            this.NumberTextEdit.Size = new System.Drawing.Size(140, 20);
            this.NumberTextEdit.TabIndex = 36;
            // 
            // Numberlabel
            // 
            this.Numberlabel.Location = new System.Drawing.Point(35, 23);
            this.Numberlabel.Name = "Numberlabel";
            this.Numberlabel.Size = new System.Drawing.Size(70, 14);
            this.Numberlabel.TabIndex = 35;
            this.Numberlabel.Text = "labelControl1";
            // 
            // CarInGridControl
            // 
            this.CarInGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.CarInGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CarInGridControl.Location = new System.Drawing.Point(2, 2);
            this.CarInGridControl.MainView = this.CarInGridView;
            this.CarInGridControl.Name = "CarInGridControl";
            this.CarInGridControl.Size = new System.Drawing.Size(1129, 690);
            this.CarInGridControl.TabIndex = 1;
            this.CarInGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.CarInGridView});
            // 
            // CarInGridView
            // 
            this.CarInGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.carnumber,
            this.CarTypeName,
            this.check_in_time,
            this.channel_in_name,
            this.channel_state,
            this.event_type,
            this.username});
            this.CarInGridView.GridControl = this.CarInGridControl;
            this.CarInGridView.GroupPanelText = " ";
            this.CarInGridView.Name = "CarInGridView";
            // 
            // carnumber
            // 
            this.carnumber.Caption = "车牌号码";
            this.carnumber.FieldName = "car_number";
            this.carnumber.Name = "carnumber";
            this.carnumber.Visible = true;
            this.carnumber.VisibleIndex = 0;
            // 
            // CarTypeName
            // 
            this.CarTypeName.Caption = "车型";
            this.CarTypeName.FieldName = "cartypename";
            this.CarTypeName.Name = "CarTypeName";
            this.CarTypeName.Visible = true;
            this.CarTypeName.VisibleIndex = 1;
            // 
            // check_in_time
            // 
            this.check_in_time.Caption = "入场时间";
            this.check_in_time.FieldName = "check_in_time";
            this.check_in_time.Name = "check_in_time";
            this.check_in_time.Visible = true;
            this.check_in_time.VisibleIndex = 2;
            // 
            // channel_in_name
            // 
            this.channel_in_name.Caption = "入场地点";
            this.channel_in_name.FieldName = "channel_in_name";
            this.channel_in_name.Name = "channel_in_name";
            this.channel_in_name.Visible = true;
            this.channel_in_name.VisibleIndex = 3;
            // 
            // channel_state
            // 
            this.channel_state.Caption = "通道类型";
            this.channel_state.FieldName = "channel_state";
            this.channel_state.Name = "channel_state";
            this.channel_state.Visible = true;
            this.channel_state.VisibleIndex = 4;
            // 
            // event_type
            // 
            this.event_type.Caption = "事件类型";
            this.event_type.FieldName = "event_type";
            this.event_type.Name = "event_type";
            this.event_type.Visible = true;
            this.event_type.VisibleIndex = 5;
            // 
            // username
            // 
            this.username.Caption = "操作员";
            this.username.FieldName = "username";
            this.username.Name = "username";
            this.username.Visible = true;
            this.username.VisibleIndex = 6;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.CarInGridControl);
            this.panelControl3.Controls.Add(this.groupControl2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 101);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1133, 729);
            this.panelControl3.TabIndex = 3;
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
            // CarInSelectReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Name = "CarInSelectReport";
            this.Size = new System.Drawing.Size(1133, 830);
            this.Load += new System.EventHandler(this.CarInSelectReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarTypecomboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarInGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarInGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl CarInGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView CarInGridView;
        private DevExpress.XtraGrid.Columns.GridColumn carnumber;
        private DevExpress.XtraGrid.Columns.GridColumn CarTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn check_in_time;
        private DevExpress.XtraGrid.Columns.GridColumn channel_in_name;
        private DevExpress.XtraGrid.Columns.GridColumn channel_state;
        private DevExpress.XtraGrid.Columns.GridColumn event_type;
        private DevExpress.XtraGrid.Columns.GridColumn username;
        private DevExpress.XtraEditors.ComboBoxEdit OperatorComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl operatorLable;
        private DevExpress.XtraEditors.ComboBoxEdit CarTypecomboBox;
        private DevExpress.XtraEditors.LabelControl CarTypeLabel;
        private DevExpress.XtraEditors.TextEdit NumberTextEdit;
        private DevExpress.XtraEditors.LabelControl Numberlabel;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.DateEdit StarttimeDateEdit;
        private DevExpress.XtraEditors.DateEdit EndTimeDateEdit;
        private DevExpress.XtraEditors.LabelControl EndTimelabel;
        private DevExpress.XtraEditors.LabelControl StartTimeLabel;
        private ElsaFen.UI.ControlBase.SimpleButton PrintBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ExportBtn;
        private ElsaFen.UI.ControlBase.SimpleButton SelectBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ResetBtn;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl SumLbl;
    }
}
