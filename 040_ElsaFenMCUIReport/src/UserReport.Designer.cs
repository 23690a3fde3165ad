namespace ElsaFen.MC.UI.Report
{
    partial class UserReport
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

        private void InitializeComponent()
        {
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.UserGridControl = new DevExpress.XtraGrid.GridControl();
            this.UserGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.department = new DevExpress.XtraGrid.Columns.GridColumn();
            this.car_number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.birthday = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gender = new DevExpress.XtraGrid.Columns.GridColumn();
            this.email = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mobile_phone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.PrintBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ExportBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ResetBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.SelectBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.userNumberTxt = new DevExpress.XtraEditors.TextEdit();
            this.userNumberlbl = new DevExpress.XtraEditors.LabelControl();
            this.DepartmentComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CarNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CarNumberLabel = new DevExpress.XtraEditors.LabelControl();
            this.DepartmentLabel = new DevExpress.XtraEditors.LabelControl();
            this.Namelabel = new DevExpress.XtraEditors.LabelControl();
            this.SumLbl = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNumberTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepartmentComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.UserGridControl;
            this.gridView1.Name = "gridView1";
            // 
            // UserGridControl
            // 
            this.UserGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.UserGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserGridControl.Location = new System.Drawing.Point(0, 101);
            this.UserGridControl.MainView = this.UserGridView;
            this.UserGridControl.Name = "UserGridControl";
            this.UserGridControl.Size = new System.Drawing.Size(1133, 694);
            this.UserGridControl.TabIndex = 2;
            this.UserGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.UserGridView,
            this.gridView2,
            this.gridView1});
            // 
            // UserGridView
            // 
            this.UserGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.id,
            this.name,
            this.department,
            this.car_number,
            this.birthday,
            this.gender,
            this.email,
            this.mobile_phone});
            this.UserGridView.GridControl = this.UserGridControl;
            this.UserGridView.GroupPanelText = " ";
            this.UserGridView.Name = "UserGridView";
            this.UserGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.UserGridView_CustomColumnDisplayText);
            // 
            // id
            // 
            this.id.Caption = "编号";
            this.id.FieldName = "pin";
            this.id.Name = "id";
            this.id.Visible = true;
            this.id.VisibleIndex = 0;
            this.id.Width = 103;
            // 
            // name
            // 
            this.name.Caption = "姓名";
            this.name.FieldName = "name";
            this.name.Name = "name";
            this.name.Visible = true;
            this.name.VisibleIndex = 1;
            this.name.Width = 143;
            // 
            // department
            // 
            this.department.Caption = "部门";
            this.department.FieldName = "department";
            this.department.Name = "department";
            this.department.Visible = true;
            this.department.VisibleIndex = 2;
            this.department.Width = 143;
            // 
            // car_number
            // 
            this.car_number.Caption = "车牌号码";
            this.car_number.FieldName = "car_number";
            this.car_number.Name = "car_number";
            this.car_number.Visible = true;
            this.car_number.VisibleIndex = 3;
            this.car_number.Width = 143;
            // 
            // birthday
            // 
            this.birthday.Caption = "生日";
            this.birthday.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.birthday.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.birthday.FieldName = "birthday";
            this.birthday.Name = "birthday";
            this.birthday.Visible = true;
            this.birthday.VisibleIndex = 4;
            this.birthday.Width = 143;
            // 
            // gender
            // 
            this.gender.Caption = "性别";
            this.gender.FieldName = "gender";
            this.gender.Name = "gender";
            this.gender.Visible = true;
            this.gender.VisibleIndex = 5;
            this.gender.Width = 143;
            // 
            // email
            // 
            this.email.Caption = "邮箱";
            this.email.FieldName = "email";
            this.email.Name = "email";
            this.email.Visible = true;
            this.email.VisibleIndex = 6;
            this.email.Width = 143;
            // 
            // mobile_phone
            // 
            this.mobile_phone.Caption = "电话";
            this.mobile_phone.FieldName = "mobile_phone";
            this.mobile_phone.Name = "mobile_phone";
            this.mobile_phone.Visible = true;
            this.mobile_phone.VisibleIndex = 7;
            this.mobile_phone.Width = 154;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.UserGridControl;
            this.gridView2.Name = "gridView2";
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
            this.PrintBtn.TabIndex = 44;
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
            this.ExportBtn.TabIndex = 45;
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
            this.ResetBtn.TabIndex = 46;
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
            this.SelectBtn.TabIndex = 47;
            this.SelectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
            // 
            // userNumberTxt
            // 
            this.userNumberTxt.Location = new System.Drawing.Point(728, 24);
            this.userNumberTxt.Name = "userNumberTxt";
            this.userNumberTxt.Size = new System.Drawing.Size(100, 20);
            this.userNumberTxt.TabIndex = 7;
            // 
            // userNumberlbl
            // 
            this.userNumberlbl.Location = new System.Drawing.Point(641, 27);
            this.userNumberlbl.Name = "userNumberlbl";
            this.userNumberlbl.Size = new System.Drawing.Size(70, 14);
            this.userNumberlbl.TabIndex = 6;
            this.userNumberlbl.Text = "labelControl1";
            // 
            // DepartmentComboBox
            // 
            this.DepartmentComboBox.Location = new System.Drawing.Point(116, 24);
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
            this.CarNumberTextEdit.Location = new System.Drawing.Point(524, 24);
            this.CarNumberTextEdit.Name = "CarNumberTextEdit";
            this.CarNumberTextEdit.Size = new System.Drawing.Size(100, 20);
            this.CarNumberTextEdit.TabIndex = 2;
            // 
            // NameTextEdit
            // 
            this.NameTextEdit.Location = new System.Drawing.Point(320, 24);
            this.NameTextEdit.Name = "NameTextEdit";
            this.NameTextEdit.Size = new System.Drawing.Size(100, 20);
            this.NameTextEdit.TabIndex = 2;
            // 
            // CarNumberLabel
            // 
            this.CarNumberLabel.Location = new System.Drawing.Point(437, 27);
            this.CarNumberLabel.Name = "CarNumberLabel";
            this.CarNumberLabel.Size = new System.Drawing.Size(70, 14);
            this.CarNumberLabel.TabIndex = 1;
            this.CarNumberLabel.Text = "labelControl1";
            // 
            // DepartmentLabel
            // 
            this.DepartmentLabel.Location = new System.Drawing.Point(29, 27);
            this.DepartmentLabel.Name = "DepartmentLabel";
            this.DepartmentLabel.Size = new System.Drawing.Size(70, 14);
            this.DepartmentLabel.TabIndex = 1;
            this.DepartmentLabel.Text = "labelControl1";
            // 
            // Namelabel
            // 
            this.Namelabel.Location = new System.Drawing.Point(233, 27);
            this.Namelabel.Name = "Namelabel";
            this.Namelabel.Size = new System.Drawing.Size(70, 14);
            this.Namelabel.TabIndex = 1;
            this.Namelabel.Text = "labelControl1";
            // 
            // SumLbl
            // 
            this.SumLbl.Location = new System.Drawing.Point(5, 18);
            this.SumLbl.Name = "SumLbl";
            this.SumLbl.Size = new System.Drawing.Size(60, 14);
            this.SumLbl.TabIndex = 0;
            this.SumLbl.Text = "报表总数：";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.SumLbl);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl2.Location = new System.Drawing.Point(0, 795);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(1133, 35);
            this.groupControl2.TabIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.PrintBtn);
            this.panelControl1.Controls.Add(this.NameTextEdit);
            this.panelControl1.Controls.Add(this.DepartmentComboBox);
            this.panelControl1.Controls.Add(this.CarNumberLabel);
            this.panelControl1.Controls.Add(this.ExportBtn);
            this.panelControl1.Controls.Add(this.Namelabel);
            this.panelControl1.Controls.Add(this.CarNumberTextEdit);
            this.panelControl1.Controls.Add(this.userNumberTxt);
            this.panelControl1.Controls.Add(this.ResetBtn);
            this.panelControl1.Controls.Add(this.userNumberlbl);
            this.panelControl1.Controls.Add(this.DepartmentLabel);
            this.panelControl1.Controls.Add(this.SelectBtn);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1133, 101);
            this.panelControl1.TabIndex = 5;
            // 
            // UserReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UserGridControl);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.groupControl2);
            this.Name = "UserReport";
            this.Size = new System.Drawing.Size(1133, 830);
            this.Load += new System.EventHandler(this.UserReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNumberTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepartmentComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl UserGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView UserGridView;
        private DevExpress.XtraGrid.Columns.GridColumn id;
        private DevExpress.XtraGrid.Columns.GridColumn name;
        private DevExpress.XtraGrid.Columns.GridColumn department;
        private DevExpress.XtraGrid.Columns.GridColumn car_number;
        private DevExpress.XtraGrid.Columns.GridColumn birthday;
        private DevExpress.XtraGrid.Columns.GridColumn gender;
        private DevExpress.XtraGrid.Columns.GridColumn email;
        private DevExpress.XtraGrid.Columns.GridColumn mobile_phone;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.ComboBoxEdit DepartmentComboBox;
        private DevExpress.XtraEditors.TextEdit CarNumberTextEdit;
        private DevExpress.XtraEditors.TextEdit NameTextEdit;
        private DevExpress.XtraEditors.LabelControl CarNumberLabel;
        private DevExpress.XtraEditors.LabelControl DepartmentLabel;
        private DevExpress.XtraEditors.LabelControl Namelabel;
        private DevExpress.XtraEditors.TextEdit userNumberTxt;
        private DevExpress.XtraEditors.LabelControl userNumberlbl;
        private DevExpress.XtraEditors.LabelControl SumLbl;
        private ElsaFen.UI.ControlBase.SimpleButton PrintBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ExportBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ResetBtn;
        private ElsaFen.UI.ControlBase.SimpleButton SelectBtn;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
