namespace ElsaFen.MC.UI.Report
{
    partial class CarChargeTJSelectReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OperatorComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.operatorLable = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.StarttimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimelabel = new DevExpress.XtraEditors.LabelControl();
            this.StartTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.PrintBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ExportBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ResetBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.SelectBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.CarChargeTJGridControl = new DevExpress.XtraGrid.GridControl();
            this.CarChargeTJGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.parkname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.username = new DevExpress.XtraGrid.Columns.GridColumn();
            this.thdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.charge1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.charge2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.charge3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.charge4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.SumLbl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarChargeTJGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarChargeTJGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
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
            // panelControl4
            // 
            this.panelControl4.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl4.Appearance.Options.UseBackColor = true;
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.StarttimeDateEdit);
            this.panelControl4.Controls.Add(this.EndTimeDateEdit);
            this.panelControl4.Controls.Add(this.EndTimelabel);
            this.panelControl4.Controls.Add(this.StartTimeLabel);
            this.panelControl4.Controls.Add(this.PrintBtn);
            this.panelControl4.Controls.Add(this.ExportBtn);
            this.panelControl4.Controls.Add(this.ResetBtn);
            this.panelControl4.Controls.Add(this.SelectBtn);
            this.panelControl4.Controls.Add(this.OperatorComboBoxEdit);
            this.panelControl4.Controls.Add(this.operatorLable);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(2, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1129, 100);
            this.panelControl4.TabIndex = 11;
            // 
            // StarttimeDateEdit
            // 
            this.StarttimeDateEdit.EditValue = null;
            this.StarttimeDateEdit.Location = new System.Drawing.Point(402, 20);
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
            this.StarttimeDateEdit.TabIndex = 77;
            // 
            // EndTimeDateEdit
            // 
            this.EndTimeDateEdit.EditValue = null;
            this.EndTimeDateEdit.Location = new System.Drawing.Point(670, 20);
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
            this.EndTimeDateEdit.TabIndex = 76;
            // 
            // EndTimelabel
            // 
            this.EndTimelabel.Location = new System.Drawing.Point(571, 23);
            this.EndTimelabel.Name = "EndTimelabel";
            this.EndTimelabel.Size = new System.Drawing.Size(70, 14);
            this.EndTimelabel.TabIndex = 75;
            this.EndTimelabel.Text = "labelControl1";
            // 
            // StartTimeLabel
            // 
            this.StartTimeLabel.Location = new System.Drawing.Point(303, 23);
            this.StartTimeLabel.Name = "StartTimeLabel";
            this.StartTimeLabel.Size = new System.Drawing.Size(70, 14);
            this.StartTimeLabel.TabIndex = 74;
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
            // gridView1
            // 
            this.gridView1.GridControl = this.CarChargeTJGridControl;
            this.gridView1.Name = "gridView1";
            // 
            // CarChargeTJGridControl
            // 
            this.CarChargeTJGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.CarChargeTJGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CarChargeTJGridControl.Location = new System.Drawing.Point(2, 2);
            this.CarChargeTJGridControl.MainView = this.CarChargeTJGridView;
            this.CarChargeTJGridControl.Name = "CarChargeTJGridControl";
            this.CarChargeTJGridControl.Size = new System.Drawing.Size(1129, 690);
            this.CarChargeTJGridControl.TabIndex = 0;
            this.CarChargeTJGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.CarChargeTJGridView,
            this.gridView2,
            this.gridView1});
            // 
            // CarChargeTJGridView
            // 
            this.CarChargeTJGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.parkname,
            this.username,
            this.thdate,
            this.charge1,
            this.charge2,
            this.charge3,
            this.charge4});
            this.CarChargeTJGridView.GridControl = this.CarChargeTJGridControl;
            this.CarChargeTJGridView.GroupPanelText = " ";
            this.CarChargeTJGridView.Name = "CarChargeTJGridView";
            // 
            // parkname
            // 
            this.parkname.Caption = "车场 ";
            this.parkname.FieldName = "parkname";
            this.parkname.Name = "parkname";
            this.parkname.Visible = true;
            this.parkname.VisibleIndex = 0;
            // 
            // username
            // 
            this.username.Caption = "操作员";
            this.username.FieldName = "username";
            this.username.Name = "username";
            this.username.Visible = true;
            this.username.VisibleIndex = 1;
            // 
            // thdate
            // 
            this.thdate.Caption = "操作时间";
            this.thdate.FieldName = "tjdate";
            this.thdate.Name = "thdate";
            this.thdate.Visible = true;
            this.thdate.VisibleIndex = 2;
            // 
            // charge1
            // 
            this.charge1.Caption = "应收";
            this.charge1.FieldName = "charge1";
            this.charge1.Name = "charge1";
            this.charge1.Visible = true;
            this.charge1.VisibleIndex = 3;
            // 
            // charge2
            // 
            this.charge2.Caption = "滚动减免";
            this.charge2.FieldName = "charge2";
            this.charge2.Name = "charge2";
            this.charge2.Visible = true;
            this.charge2.VisibleIndex = 4;
            // 
            // charge3
            // 
            this.charge3.Caption = "优惠";
            this.charge3.FieldName = "charge3";
            this.charge3.Name = "charge3";
            this.charge3.Visible = true;
            this.charge3.VisibleIndex = 5;
            // 
            // charge4
            // 
            this.charge4.Caption = "实收";
            this.charge4.FieldName = "charge4";
            this.charge4.Name = "charge4";
            this.charge4.Visible = true;
            this.charge4.VisibleIndex = 6;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.CarChargeTJGridControl;
            this.gridView2.Name = "gridView2";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.panelControl4);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1133, 101);
            this.panelControl2.TabIndex = 6;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.CarChargeTJGridControl);
            this.panelControl3.Controls.Add(this.groupControl2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 101);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1133, 729);
            this.panelControl3.TabIndex = 8;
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
            // CarChargeTJSelectReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Name = "CarChargeTJSelectReport";
            this.Size = new System.Drawing.Size(1133, 830);
            this.Load += new System.EventHandler(this.CarChargeTJSelectReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.OperatorComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarChargeTJGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarChargeTJGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region 窗体变量
        private DevExpress.XtraEditors.ComboBoxEdit OperatorComboBoxEdit;


        private DevExpress.XtraEditors.LabelControl operatorLable;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl CarChargeTJGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView CarChargeTJGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;

        private DevExpress.XtraGrid.Columns.GridColumn parkname;
        private DevExpress.XtraGrid.Columns.GridColumn username;
        private DevExpress.XtraGrid.Columns.GridColumn thdate;
        private DevExpress.XtraGrid.Columns.GridColumn charge1;
        private DevExpress.XtraGrid.Columns.GridColumn charge2;
        private DevExpress.XtraGrid.Columns.GridColumn charge3;
        private DevExpress.XtraGrid.Columns.GridColumn charge4;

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

        #endregion

    }
}
