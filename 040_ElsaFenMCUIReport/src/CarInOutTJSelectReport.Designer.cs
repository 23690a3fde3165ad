namespace ElsaFen.MC.UI.Report
{
    partial class CarInOutTJSelectReport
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
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.CarInOutTJGridControl = new DevExpress.XtraGrid.GridControl();
            this.CarInOutTJGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tjdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.inflow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.outflow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.SumLbl = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.StarttimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimelabel = new DevExpress.XtraEditors.LabelControl();
            this.StartTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.PrintBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ExportBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ResetBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.SelectBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CarInOutTJGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarInOutTJGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.CarInOutTJGridControl);
            this.panelControl3.Controls.Add(this.groupControl2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 101);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1133, 729);
            this.panelControl3.TabIndex = 11;
            // 
            // CarInOutTJGridControl
            // 
            this.CarInOutTJGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.CarInOutTJGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CarInOutTJGridControl.Location = new System.Drawing.Point(2, 2);
            this.CarInOutTJGridControl.MainView = this.CarInOutTJGridView;
            this.CarInOutTJGridControl.Name = "CarInOutTJGridControl";
            this.CarInOutTJGridControl.Size = new System.Drawing.Size(1129, 690);
            this.CarInOutTJGridControl.TabIndex = 0;
            this.CarInOutTJGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.CarInOutTJGridView,
            this.gridView2,
            this.gridView1});
            // 
            // CarInOutTJGridView
            // 
            this.CarInOutTJGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.tjdate,
            this.inflow,
            this.outflow});
            this.CarInOutTJGridView.GridControl = this.CarInOutTJGridControl;
            this.CarInOutTJGridView.GroupPanelText = " ";
            this.CarInOutTJGridView.Name = "CarInOutTJGridView";
            // 
            // tjdate
            // 
            this.tjdate.Caption = "日期";
            this.tjdate.FieldName = "tjdate";
            this.tjdate.Name = "tjdate";
            this.tjdate.Visible = true;
            this.tjdate.VisibleIndex = 0;
            // 
            // inflow
            // 
            this.inflow.Caption = "入场流量";
            this.inflow.FieldName = "inflow";
            this.inflow.Name = "inflow";
            this.inflow.Visible = true;
            this.inflow.VisibleIndex = 1;
            // 
            // outflow
            // 
            this.outflow.Caption = "出场流量";
            this.outflow.FieldName = "outflow";
            this.outflow.Name = "outflow";
            this.outflow.Visible = true;
            this.outflow.VisibleIndex = 2;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.CarInOutTJGridControl;
            this.gridView2.Name = "gridView2";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.CarInOutTJGridControl;
            this.gridView1.Name = "gridView1";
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
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.panelControl4);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1133, 101);
            this.panelControl2.TabIndex = 9;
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
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(2, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1129, 101);
            this.panelControl4.TabIndex = 11;
            // 
            // StarttimeDateEdit
            // 
            this.StarttimeDateEdit.EditValue = null;
            this.StarttimeDateEdit.Location = new System.Drawing.Point(132, 21);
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
            this.StarttimeDateEdit.TabIndex = 69;
            // 
            // EndTimeDateEdit
            // 
            this.EndTimeDateEdit.EditValue = null;
            this.EndTimeDateEdit.Location = new System.Drawing.Point(396, 21);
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
            this.EndTimeDateEdit.TabIndex = 68;
            // 
            // EndTimelabel
            // 
            this.EndTimelabel.Location = new System.Drawing.Point(299, 24);
            this.EndTimelabel.Name = "EndTimelabel";
            this.EndTimelabel.Size = new System.Drawing.Size(70, 14);
            this.EndTimelabel.TabIndex = 67;
            this.EndTimelabel.Text = "labelControl1";
            // 
            // StartTimeLabel
            // 
            this.StartTimeLabel.Location = new System.Drawing.Point(35, 24);
            this.StartTimeLabel.Name = "StartTimeLabel";
            this.StartTimeLabel.Size = new System.Drawing.Size(70, 14);
            this.StartTimeLabel.TabIndex = 66;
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
            this.PrintBtn.TabIndex = 30;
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
            this.ExportBtn.TabIndex = 31;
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
            this.ResetBtn.TabIndex = 32;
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
            this.SelectBtn.TabIndex = 33;
            this.SelectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
            // 
            // CarInOutTJSelectReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Name = "CarInOutTJSelectReport";
            this.Size = new System.Drawing.Size(1133, 830);
            this.Load += new System.EventHandler(this.CarInOutTJSelectReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CarInOutTJGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarInOutTJGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl CarInOutTJGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView CarInOutTJGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraGrid.Columns.GridColumn tjdate;
        private DevExpress.XtraGrid.Columns.GridColumn inflow;
        private DevExpress.XtraGrid.Columns.GridColumn outflow;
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
