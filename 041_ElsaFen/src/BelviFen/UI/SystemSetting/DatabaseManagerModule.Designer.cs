namespace BelviFen.UI.SystemSetting
{
    partial class DatabaseManagerModule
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
            this.pbInitializeDB = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblHintMsg = new DevExpress.XtraEditors.LabelControl();
            this.pbBackupDB = new DevExpress.XtraEditors.ProgressBarControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnInitDB = new ElsaFen.UI.ControlBase.SimpleButton();
            this.btnBackupDB = new ElsaFen.UI.ControlBase.SimpleButton();
            this.btnRestoreDB = new ElsaFen.UI.ControlBase.SimpleButton();
            this.btnChangeDB = new ElsaFen.UI.ControlBase.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbInitializeDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackupDB.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pbInitializeDB
            // 
            this.pbInitializeDB.EditValue = "0";
            this.pbInitializeDB.Location = new System.Drawing.Point(287, 40);
            this.pbInitializeDB.Name = "pbInitializeDB";
            this.pbInitializeDB.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.pbInitializeDB.Properties.EndColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pbInitializeDB.Properties.LookAndFeel.SkinName = "VS2010";
            this.pbInitializeDB.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pbInitializeDB.Properties.ShowTitle = true;
            this.pbInitializeDB.Properties.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pbInitializeDB.Size = new System.Drawing.Size(211, 23);
            this.pbInitializeDB.TabIndex = 1;
            this.pbInitializeDB.Visible = false;
            // 
            // lblHintMsg
            // 
            this.lblHintMsg.Location = new System.Drawing.Point(519, 44);
            this.lblHintMsg.Name = "lblHintMsg";
            this.lblHintMsg.Size = new System.Drawing.Size(70, 14);
            this.lblHintMsg.TabIndex = 2;
            this.lblHintMsg.Text = "labelControl1";
            this.lblHintMsg.Visible = false;
            // 
            // pbBackupDB
            // 
            this.pbBackupDB.EditValue = "0";
            this.pbBackupDB.Location = new System.Drawing.Point(287, 79);
            this.pbBackupDB.Name = "pbBackupDB";
            this.pbBackupDB.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.pbBackupDB.Properties.LookAndFeel.SkinName = "VS2010";
            this.pbBackupDB.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pbBackupDB.Properties.ShowTitle = true;
            this.pbBackupDB.Size = new System.Drawing.Size(211, 23);
            this.pbBackupDB.TabIndex = 3;
            this.pbBackupDB.Visible = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "DB File|*.db";
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // btnInitDB
            // 
            this.btnInitDB.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnInitDB.Appearance.Options.UseBackColor = true;
            this.btnInitDB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInitDB.Location = new System.Drawing.Point(77, 40);
            this.btnInitDB.Name = "btnInitDB";
            this.btnInitDB.Size = new System.Drawing.Size(173, 25);
            this.btnInitDB.TabIndex = 4;
            this.btnInitDB.Click += new System.EventHandler(this.btnInitDB_Click);
            // 
            // btnBackupDB
            // 
            this.btnBackupDB.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnBackupDB.Appearance.Options.UseBackColor = true;
            this.btnBackupDB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBackupDB.Location = new System.Drawing.Point(77, 79);
            this.btnBackupDB.Name = "btnBackupDB";
            this.btnBackupDB.Size = new System.Drawing.Size(173, 25);
            this.btnBackupDB.TabIndex = 5;
            this.btnBackupDB.Click += new System.EventHandler(this.btnBackupDB_Click);
            // 
            // btnRestoreDB
            // 
            this.btnRestoreDB.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnRestoreDB.Appearance.Options.UseBackColor = true;
            this.btnRestoreDB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRestoreDB.Location = new System.Drawing.Point(77, 120);
            this.btnRestoreDB.Name = "btnRestoreDB";
            this.btnRestoreDB.Size = new System.Drawing.Size(173, 25);
            this.btnRestoreDB.TabIndex = 6;
            this.btnRestoreDB.Click += new System.EventHandler(this.btnRestoreDB_Click);
            // 
            // btnChangeDB
            // 
            this.btnChangeDB.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeDB.Appearance.Options.UseBackColor = true;
            this.btnChangeDB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChangeDB.Location = new System.Drawing.Point(77, 163);
            this.btnChangeDB.Name = "btnChangeDB";
            this.btnChangeDB.Size = new System.Drawing.Size(173, 25);
            this.btnChangeDB.TabIndex = 7;
            this.btnChangeDB.Visible = false;
            // 
            // DatabaseManagerModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnChangeDB);
            this.Controls.Add(this.btnRestoreDB);
            this.Controls.Add(this.btnBackupDB);
            this.Controls.Add(this.btnInitDB);
            this.Controls.Add(this.pbBackupDB);
            this.Controls.Add(this.lblHintMsg);
            this.Controls.Add(this.pbInitializeDB);
            this.DoubleBuffered = true;
            this.Name = "DatabaseManagerModule";
            this.Size = new System.Drawing.Size(645, 337);
            this.Load += new System.EventHandler(this.DatabaseManagerModule_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbInitializeDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackupDB.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.ProgressBarControl pbInitializeDB;
        private DevExpress.XtraEditors.LabelControl lblHintMsg;
        private DevExpress.XtraEditors.ProgressBarControl pbBackupDB;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private ElsaFen.UI.ControlBase.SimpleButton btnInitDB;
        private ElsaFen.UI.ControlBase.SimpleButton btnBackupDB;
        private ElsaFen.UI.ControlBase.SimpleButton btnRestoreDB;
        private ElsaFen.UI.ControlBase.SimpleButton btnChangeDB;
    }
}
