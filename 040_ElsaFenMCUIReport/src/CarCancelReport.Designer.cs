namespace ElsaFen.MC.UI.Report
{
    partial class CarCancelReport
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
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.ManyCarChargeGridControl = new DevExpress.XtraGrid.GridControl();
            this.ManyCarChargeGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.PrintBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ExportBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ResetBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.SelectBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.DepartmentComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CarNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CarNumberLabel = new DevExpress.XtraEditors.LabelControl();
            this.DepartmentLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.EndTimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.StarttimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimelabel = new DevExpress.XtraEditors.LabelControl();
            this.StartTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.Namelabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ManyCarChargeGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManyCarChargeGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepartmentComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.ManyCarChargeGridControl);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 100);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1133, 730);
            this.panelControl3.TabIndex = 4;
            // 
            // ManyCarChargeGridControl
            // 
            this.ManyCarChargeGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.ManyCarChargeGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ManyCarChargeGridControl.Location = new System.Drawing.Point(2, 2);
            this.ManyCarChargeGridControl.MainView = this.ManyCarChargeGridView;
            this.ManyCarChargeGridControl.Name = "ManyCarChargeGridControl";
            this.ManyCarChargeGridControl.Size = new System.Drawing.Size(1129, 726);
            this.ManyCarChargeGridControl.TabIndex = 0;
            this.ManyCarChargeGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ManyCarChargeGridView,
            this.gridView2,
            this.gridView1});
            // 
            // ManyCarChargeGridView
            // 
            this.ManyCarChargeGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.ManyCarChargeGridView.GridControl = this.ManyCarChargeGridControl;
            this.ManyCarChargeGridView.GroupPanelText = " ";
            this.ManyCarChargeGridView.Name = "ManyCarChargeGridView";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "车牌号码";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "车主姓名";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "注销操作员";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "注销时间";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "部门";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.ManyCarChargeGridControl;
            this.gridView2.Name = "gridView2";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.ManyCarChargeGridControl;
            this.gridView1.Name = "gridView1";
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
            this.PrintBtn.TabIndex = 5;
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
            this.ExportBtn.TabIndex = 5;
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
            this.ResetBtn.TabIndex = 5;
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
            this.SelectBtn.TabIndex = 5;
            this.SelectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
            // 
            // DepartmentComboBox
            // 
            this.DepartmentComboBox.Location = new System.Drawing.Point(138, 19);
            this.DepartmentComboBox.Name = "DepartmentComboBox";
            this.DepartmentComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DepartmentComboBox.Properties.Items.AddRange(new object[] {
            " "});
            this.DepartmentComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.DepartmentComboBox.Size = new System.Drawing.Size(100, 20);
            this.DepartmentComboBox.TabIndex = 4;
            // 
            // CarNumberTextEdit
            // 
            this.CarNumberTextEdit.Location = new System.Drawing.Point(600, 19);
            this.CarNumberTextEdit.Name = "CarNumberTextEdit";
            this.CarNumberTextEdit.Size = new System.Drawing.Size(100, 20);
            this.CarNumberTextEdit.TabIndex = 2;
            // 
            // NameTextEdit
            // 
            this.NameTextEdit.Location = new System.Drawing.Point(368, 19);
            this.NameTextEdit.Name = "NameTextEdit";
            this.NameTextEdit.Size = new System.Drawing.Size(100, 20);
            this.NameTextEdit.TabIndex = 2;
            // 
            // CarNumberLabel
            // 
            this.CarNumberLabel.Location = new System.Drawing.Point(499, 22);
            this.CarNumberLabel.Name = "CarNumberLabel";
            this.CarNumberLabel.Size = new System.Drawing.Size(70, 14);
            this.CarNumberLabel.TabIndex = 1;
            this.CarNumberLabel.Text = "labelControl1";
            // 
            // DepartmentLabel
            // 
            this.DepartmentLabel.Location = new System.Drawing.Point(38, 22);
            this.DepartmentLabel.Name = "DepartmentLabel";
            this.DepartmentLabel.Size = new System.Drawing.Size(70, 14);
            this.DepartmentLabel.TabIndex = 1;
            this.DepartmentLabel.Text = "labelControl1";
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.EndTimeDateEdit);
            this.panelControl2.Controls.Add(this.StarttimeDateEdit);
            this.panelControl2.Controls.Add(this.EndTimelabel);
            this.panelControl2.Controls.Add(this.StartTimeLabel);
            this.panelControl2.Controls.Add(this.PrintBtn);
            this.panelControl2.Controls.Add(this.ExportBtn);
            this.panelControl2.Controls.Add(this.ResetBtn);
            this.panelControl2.Controls.Add(this.SelectBtn);
            this.panelControl2.Controls.Add(this.DepartmentComboBox);
            this.panelControl2.Controls.Add(this.CarNumberTextEdit);
            this.panelControl2.Controls.Add(this.NameTextEdit);
            this.panelControl2.Controls.Add(this.CarNumberLabel);
            this.panelControl2.Controls.Add(this.DepartmentLabel);
            this.panelControl2.Controls.Add(this.Namelabel);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1133, 100);
            this.panelControl2.TabIndex = 3;
            // 
            // EndTimeDateEdit
            // 
            this.EndTimeDateEdit.EditValue = null;
            this.EndTimeDateEdit.Location = new System.Drawing.Point(368, 63);
            this.EndTimeDateEdit.Name = "EndTimeDateEdit";
            this.EndTimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndTimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndTimeDateEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.EndTimeDateEdit.Size = new System.Drawing.Size(100, 20);
            this.EndTimeDateEdit.TabIndex = 33;
            // 
            // StarttimeDateEdit
            // 
            this.StarttimeDateEdit.EditValue = null;
            this.StarttimeDateEdit.Location = new System.Drawing.Point(138, 63);
            this.StarttimeDateEdit.Name = "StarttimeDateEdit";
            this.StarttimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StarttimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StarttimeDateEdit.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.StarttimeDateEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.StarttimeDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StarttimeDateEdit.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.StarttimeDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StarttimeDateEdit.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.StarttimeDateEdit.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.StarttimeDateEdit.Size = new System.Drawing.Size(100, 20);
            this.StarttimeDateEdit.TabIndex = 32;
            // 
            // EndTimelabel
            // 
            this.EndTimelabel.Location = new System.Drawing.Point(268, 66);
            this.EndTimelabel.Name = "EndTimelabel";
            this.EndTimelabel.Size = new System.Drawing.Size(70, 14);
            this.EndTimelabel.TabIndex = 31;
            this.EndTimelabel.Text = "labelControl1";
            // 
            // StartTimeLabel
            // 
            this.StartTimeLabel.Location = new System.Drawing.Point(38, 66);
            this.StartTimeLabel.Name = "StartTimeLabel";
            this.StartTimeLabel.Size = new System.Drawing.Size(70, 14);
            this.StartTimeLabel.TabIndex = 30;
            this.StartTimeLabel.Text = "labelControl1";
            // 
            // Namelabel
            // 
            this.Namelabel.Location = new System.Drawing.Point(268, 22);
            this.Namelabel.Name = "Namelabel";
            this.Namelabel.Size = new System.Drawing.Size(70, 14);
            this.Namelabel.TabIndex = 1;
            this.Namelabel.Text = "labelControl1";
            // 
            // CarCancelReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Name = "CarCancelReport";
            this.Size = new System.Drawing.Size(1133, 830);
            this.Load += new System.EventHandler(this.CarCancelReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ManyCarChargeGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManyCarChargeGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepartmentComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl ManyCarChargeGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ManyCarChargeGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private ElsaFen.UI.ControlBase.SimpleButton PrintBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ExportBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ResetBtn;
        private ElsaFen.UI.ControlBase.SimpleButton SelectBtn;
        private DevExpress.XtraEditors.ComboBoxEdit DepartmentComboBox;
        private DevExpress.XtraEditors.TextEdit CarNumberTextEdit;
        private DevExpress.XtraEditors.TextEdit NameTextEdit;
        private DevExpress.XtraEditors.LabelControl CarNumberLabel;
        private DevExpress.XtraEditors.LabelControl DepartmentLabel;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl Namelabel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.DateEdit EndTimeDateEdit;
        private DevExpress.XtraEditors.DateEdit StarttimeDateEdit;
        private DevExpress.XtraEditors.LabelControl EndTimelabel;
        private DevExpress.XtraEditors.LabelControl StartTimeLabel;
    }
}
