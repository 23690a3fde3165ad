/*
 * Event handlers for a system-settings module. It backs up and restores the database through
 * either the SQL Server or the PostgreSQL helpers, choosing by connectionInfo.SqlServerType. It
 * writes startup options to Common.Ini, edits the free-release plate rules and a plate-pair grid
 * saved through systemBLL, saves data-retention days, and purges old picture and log folders. The
 * file pickers only fill text boxes (txtDBbackPath, txtDBstore, txtnewpath), which the backup and
 * restore handlers read later. LoadDataManageSetting fills CurrentFreeOut,
 * CurrentDataManageSetting and lstWuSun, the state that the grid and save handlers then change and
 * write back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using Framework.Utility;
using Framework.ModelBase;
using ElsaFen.MC.BLL.SystemSetting;


using DevExpress.XtraEditors;
using Framework.DBAccess;
using ServerType = Framework.ModelBase.ServerType;

using DevExpress.XtraEditors.Controls;
using ElsaFen.Common.Model;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors.Repository;
using ElsaFen.Common.Image.Process;
using ElsaFen.MC.Controlor.DeviceManage;
using ElsaFen.MC.BLL.DeviceRecord;

namespace ElsaFen.MC.Controls.SystemSetting
{
    /// <summary>
    /// 系统设置
    /// </summary>
    public partial class UCSysOptionSetModule : ElsaFen.UI.ControlBase.ModuleBase
    {
        #region 方法

        #region 控件设计

        /// <summary>
        /// Lets the user pick a folder for txt_PICPath; cancelling the dialog leaves the current
        /// text unchanged.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog op = new FolderBrowserDialog();
            if (op.ShowDialog() == DialogResult.OK)
                this.txt_PICPath.Text = op.SelectedPath;
        }

        /// <summary>
        /// 备份数据
        /// </summary>
        private void pv_BackupDB_Click(object sender, EventArgs e)
        {
            // SQL Server backups go entirely through SqlServer, which runs its own checks for a
            // .bak path; only the PostgreSQL checks follow here.
            if (connectionInfo.SqlServerType == ServerType.MSSQL)
            {



                SqlServer();
                return;
            }
            else
            {
                // The checks run in this order and stop at the first failure: not blank, contains
                // ".backup", contains a backslash, then the parent folder exists. ".backup" is
                // tested as a substring anywhere in the path, not as the extension.
                if(txtDBbackPath.Text.Trim() == "")
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(this.crm.GetString("DBPathNotNull"));
                    return;
                }
                if (!txtDBbackPath.Text.Contains(".backup"))
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(this.crm.GetString("PleaseChoiceBackupFile"));
                    return;
                }

                if (!txtDBbackPath.Text.Contains("\\"))
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error("该路径不存在");
                    return;
                }
                // Everything before the last backslash is the target folder; for
                // "D:\bak\db.backup" this yields "D:\bak", which must already exist.
                string oldPath=this.txtDBbackPath.Text.Substring(0, this.txtDBbackPath.Text.LastIndexOf("\\"));


                if (!System.IO.Directory.Exists(oldPath))
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error("该路径不存在");
                    return;
                }

                Framework.DBAccess.Postgres.ExecuteBackUp(txtDBbackPath.Text);
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(this.crm.GetString("BackupDBSuccess"));
            }
            
        }

        /// <summary>
        /// 还原数据库
        /// </summary>
        private void pv_RestoreDB_Click(object sender, EventArgs e)
        {
            // For both server types the chosen file is opened first. A missing or unreadable file
            // throws and is reported here, and a zero-length file is rejected before any restore
            // starts.
            try
            {
                //数据库还原  打开文件检查文件大小
                System.IO.FileStream stream = System.IO.File.OpenRead(txtDBstore.Text);
                long fileSize = 0;
                fileSize = stream.Length;
                if (fileSize < 1)
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error("数据库还原失败");
                    return;
                }
            }
            catch (Exception exp)
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error("数据库还原失败" + exp.Message);
                return;
            }

            if (connectionInfo.SqlServerType == ServerType.MSSQL)
            {
                SqlRestore();
                return;
            }
            else
            {
                // The name and path are checked only on the PostgreSQL branch; SqlRestore does its
                // own checks.
                if (txtDBName.Text.Trim() == "" || txtDBstore.Text.Trim() == "")
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(this.crm.GetString("DBNameAndPathNotNull"));
                    return;
                }
                if (!txtDBstore.Text.Contains(".backup"))
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(this.crm.GetString("PleaseChoiceBackupFile"));
                    return;
                }

                ConnectionInfo login = getConnectionInfo(Postgres.connectionString);
                bool bResult = Postgres.CreateDB(txtDBName.Text, "127.0.0.1", login.UserID, login.PWD);

                if (bResult == false)
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(this.crm.GetString("RestoreDBFailure"));
                    return;
                }
                else
                {
                    //恢复数据库
                    try
                    {
                        // Restores the chosen .backup file into the database just created; any
                        // exception message is appended to the failure text.
                        Framework.DBAccess.Postgres.ExecuteDBRestore(txtDBName.Text, "127.0.0.1", txtDBstore.Text);
                    }
                    catch (Exception e2)
                    {
                        ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(this.crm.GetString("RestoreDBFailure") + e2.Message);
                        return;
                    }
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(this.crm.GetString("RestoreDBSuccess"));
                }
            }
        }

        /// <summary>
        /// 选择数据库备份和还原文件
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // The file filter matches the extension that the backup handler later requires: .bak
            // for SQL Server and .backup otherwise.
            if (connectionInfo.SqlServerType == ServerType.MSSQL)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                saveFileDialog1.InitialDirectory = "C:\\DBback.bak";
                saveFileDialog1.Filter = "File(*.bak)|*.bak";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    txtDBbackPath.Text = saveFileDialog1.FileName;
                }
            }
            else
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                saveFileDialog1.InitialDirectory = "C:\\DBback.backup";
                saveFileDialog1.Filter = "File(*.backup)|*.backup";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    txtDBbackPath.Text = saveFileDialog1.FileName;
                }
              
            }

        }

        /// <summary>
        /// Picks the restore source for txtDBstore, with the same extension split as the backup
        /// picker. RestoreDirectory puts the process's current directory back after the dialog
        /// closes.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            if (connectionInfo.SqlServerType == ServerType.MSSQL)
            {
                OpenFileDialog saveFileDialog1 = new OpenFileDialog();
                saveFileDialog1.InitialDirectory = "C:\\DBback.bak";
                saveFileDialog1.Filter = "File(*.bak)|*.bak";
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.FilterIndex = 1;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {

                    txtDBstore.Text = saveFileDialog1.FileName;

                }
            }
            else
            {
                OpenFileDialog saveFileDialog1 = new OpenFileDialog();
                saveFileDialog1.InitialDirectory = "C:\\DBback.backup";
                saveFileDialog1.Filter = "File(*.backup)|*.backup";
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.FilterIndex = 1;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {

                    txtDBstore.Text = saveFileDialog1.FileName;

                }
            }
        }

        /// <summary>
        /// Indexes 1 and 2 show the entry/exit confirmation check boxes and both group boxes, and
        /// any other index hides them. Only index 2 also shows the ID-confirmation message.
        /// </summary>
        private void cmbCarNOWitness_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCarNOWitness.SelectedIndex == 1 || cmbCarNOWitness.SelectedIndex == 2)
            {
                this.chkEntrance.Visible = true;//进入确认
                this.ckbFixCard.Visible = true;//月卡车
                this.ckbTempCard.Visible = true;//临时车
                this.ckbExport.Visible = true;//出口确认
                groupBox5.Visible = true;
                groupBox4.Visible = true;
            }
            else
            {
                this.chkEntrance.Visible = false;//进入确认
                this.ckbFixCard.Visible = false;//月卡车
                this.ckbTempCard.Visible = false;//临时车
                this.ckbExport.Visible = false;//出口确认
                groupBox5.Visible = false;
                groupBox4.Visible = false;
            }
            if (cmbCarNOWitness.SelectedIndex == 2)
            {
                this.labelControl1.Text = this.crm.GetString("IDConfirmMessage");
            }
            else
            {
                this.labelControl1.Text = "";
            }
        }

        private void txt_CompanyName_EditValueChanged(object sender, EventArgs e)
        {
            // Any earlier error mark is cleared on each edit. A blank name, or a trimmed name
            // longer than 21 characters, is then marked again.
            errorProvider1.Clear();
            if (this.txt_CompanyName.Text.Trim() == "" || this.txt_CompanyName.Text.Trim().Length > 21)
            {
                errorProvider1.SetError(txt_CompanyName, this.crm.GetString("CompanyNameNull"));
                return;
            }
        }

        private void btnSave2_Click(object sender, EventArgs e)
        {
            // Validation stops at the first field out of range and marks only that field. The
            // first two accept 10 to 65535 (ushort.MaxValue) and the display time accepts 10 to
            // 40.
            if (txtOneChannel.Value > ushort.MaxValue
                || txtOneChannel.Value < 10)
            {
                errorProvider1.SetError(this.txtOneChannel, "超出范围【10-65535】");
                return;
            }
            if (txtRePlate.Value > ushort.MaxValue || txtRePlate.Value < 10)
            {
                errorProvider1.SetError(this.txtRePlate, "超出范围【10-65535】");
                return;
            }
            if (txtScreenShowTime.Value > 40 || txtScreenShowTime.Value < 10)
            {
                errorProvider1.SetError(this.txtScreenShowTime, "超出范围【10-40】");
                return;
            }

            // Earlier marks are cleared only once all three fields are in range, so nothing is
            // written while any of them is marked.
            errorProvider1.Clear();

            // The INI file sits next to the executable, and every value goes into its "Options"
            // section.
            string iniPath = System.Windows.Forms.Application.StartupPath + "\\Common.Ini";
            INI ini = new INI(iniPath);
            try
            {
                // CheckConfigFile is always written as "1", whatever the form shows.
                ini.Write("Options", "CheckConfigFile", "1");
                ini.Write("Options", "AutoSetLocalTime", this.ckbSyncSystemTime.Checked
                   ? "1" : "0");
                ini.Write("Options", "AppointedLocalIP", this.ipAddress2.IPValue);

                ini.Write("Options", "OneChannelWaitTime", this.txtOneChannel.Value.ToString());
                ini.Write("Options", "NormalModelWaitTime", this.txtRePlate.Value.ToString());

                // Each spin value is formatted to at least two digits and the two are joined. For
                // example, 3 and 5 give "0305", and 12 and 30 give "1230".
                ini.Write("Options", "NSyncTimeFromMaster", spinEdit1.Value.ToString("#00") + spinEdit2.Value.ToString("#00"));

                ini.Write("Options", "NDisplayRefreshInterval", this.txtScreenShowTime.Value.ToString());
                ini.Write("Options", "ShowFirstCharge", this.ckbFirstCharge.Checked
                    ? "1" : "0");

                ini.Write("Options", "ShowQueryByPerson", this.ckbUnFindRecordIn.Checked
                    ? "1" : "0");

                ini.Write("Options", "CenteredDisplay", this.ckbScreenMiddle.Checked
                    ? "1" : "0");

                ini.Write("Options", "ShowComparePIC", this.ckbShowComparePIC.Checked
                    ? "1" : "0");

                // The success message appears only after every write has finished. GetFromINIFile
                // is then called so that it reads the values just written.
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(this.crm.GetString("MsgSaveSucceed", "保存成功"));
                EnviromentSetting.GetFromINIFile();

            }
            catch (Exception ex)
            {
                // A failure during the writes is only logged, and no message box is shown.
                WriteException.Write(ex);
            }


        }


        private void ckbUnMarchCharge_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box resets the amount to 0 and enables it. Unchecking only disables the
            // editor and keeps whatever value it holds.
            if (ckbUnMarchCharge.Checked)
            {
                txtUnMarchMoney.Text = "0";
                txtUnMarchMoney.Value = 0;
            }
            txtUnMarchMoney.Enabled = ckbUnMarchCharge.Checked;
        }
        #endregion

        #region 业务处理





        /// <summary>
        /// 获取系统记录
        /// </summary>
        private void LoadDataManageSetting()
        {
            this.btnClear.Text = "应用";
            // Loads the three pieces of shared state that the grid and save handlers below read
            // and replace.
            CurrentFreeOut = systemBLL.getFreeOut();
            CurrentDataManageSetting = systemBLL.GetDataManageSetting();
            lstWuSun = systemBLL.getAllWuSun();


            // Controls are filled only when a stored record exists (id > 0); otherwise they keep
            // their designer values.
            if (CurrentFreeOut != null && CurrentFreeOut.id > 0)
            {
                ckbJin.Checked = CurrentFreeOut.Jing;
                ckbJun.Checked = CurrentFreeOut.Jun;
                ckbLin.Checked = CurrentFreeOut.Ling;
                ckbShi.Checked = CurrentFreeOut.Shi;
                ckbXNY.Checked = CurrentFreeOut.XNY;


                textBox1.Text = CurrentFreeOut.AccuracyCarNO;

            }
            if (CurrentDataManageSetting != null && CurrentDataManageSetting.id > 0)
            {
                DataSrvIP.IPValue = CurrentDataManageSetting.DataArchiveServerIP;
                TxtOffinTBSavedays.Value = CurrentDataManageSetting.OffineRecordSaveDays;
                TxtArciveTBSavedays.Value = CurrentDataManageSetting.RecordArchiveSaveDays;
                TxtRecordArciveSavedays.Value = CurrentDataManageSetting.RecordOutSaveDays;
                TxtLogPicSavedays.Value = CurrentDataManageSetting.EventLogSaveDays;
                TxtRecordInPicSavedays.Value = CurrentDataManageSetting.RecordInSaveDays;
                txtPicSavedays.Value = CurrentDataManageSetting.PicSaveDays;
            }

            // The grid is bound to a new BindingList wrapping lstWuSun, so grid row indexes match
            // list positions.
            this.zkDataGridViewWS.DataSource = new BindingList<ParkWuSun>(lstWuSun);
        }

        /// <summary>
        /// 插入一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelControl3_Click(object sender, EventArgs e)
        {
            // A new pair is built from the two text boxes and appended to lstWuSun. The grid is
            // then rebound and SetCurrentIndex is called with the last index.
            ParkWuSun wseStand = new ParkWuSun();
            wseStand.rCarno = Cardnum.Text;
            wseStand.mCarno = Carno1.Text;
            lstWuSun.Add(wseStand);
            this.zkDataGridViewWS.DataSource = new BindingList<ParkWuSun>(lstWuSun);
            zkDataGridViewWS.SetCurrentIndex(lstWuSun.Count - 1);
        }

        /// <summary>
        /// 删除当前行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">e</param>
        private void labelControl4_Click(object sender, EventArgs e)
        {

            // Removes a row only when one is current and its index lies inside lstWuSun. With an
            // empty list afterwards, SetCurrentIndex receives -1.
            if (this.zkDataGridViewWS.CurrentRow != null && lstWuSun.Count > this.zkDataGridViewWS.CurrentRow.Index)
                lstWuSun.RemoveAt(this.zkDataGridViewWS.CurrentRow.Index);

            this.zkDataGridViewWS.DataSource = new BindingList<ParkWuSun>(lstWuSun);
          zkDataGridViewWS.SetCurrentIndex(lstWuSun.Count - 1);
        }

        private void btnAdvance_Click(object sender, EventArgs e)
        {
            // When nothing was loaded, a new FreeOutCarNO is filled from the form instead.
            if (CurrentFreeOut == null)
            {
                CurrentFreeOut = new FreeOutCarNO();
            }
            CurrentFreeOut.Jing = ckbJin.Checked;
            CurrentFreeOut.Jun = ckbJun.Checked;
            CurrentFreeOut.Ling = ckbLin.Checked;
            CurrentFreeOut.Shi = ckbShi.Checked;
            CurrentFreeOut.XNY = ckbXNY.Checked;
            CurrentFreeOut.AccuracyCarNO = textBox1.Text;
            // Allows CJK characters, letters in either case, digits, underscore and comma, up to
            // 50 characters, and an empty string passes. For example, "京A12345,沪B" matches, while
            // "A-1" fails on the hyphen.
            Regex reg = new Regex(@"^[\u4e00-\u9fa5_A-Z_0-9_,]{0,50}$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (!reg.IsMatch( CurrentFreeOut.AccuracyCarNO) || !reg.IsMatch(CurrentFreeOut.AccuracyCarNO))
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(this.crm.GetString("免费放行栏目不允许包含特殊字符", "免费放行栏目不允许包含特殊字符"));
                return;
            }
            else
            {
                // The free-release record is saved before the grid rows are checked. If a row then
                // fails the pattern, this save has already happened.
                bool bResult = systemBLL.UpdateFreeOut(CurrentFreeOut);



                List<ParkWuSun> lstNewWuSun = new List<ParkWuSun>();
                // EndEdit commits a cell still being edited, so its value is read below.
                this.zkDataGridViewWS.EndEdit();
                foreach (DataGridViewRow row in  this.zkDataGridViewWS.Rows)
                {
                   
                    ParkWuSun item = new ParkWuSun();
                    // Reading stops at the first row with a null plate cell, and any rows after it
                    // are not saved.
                    if (row.Cells["mCarno"].Value == null || row.Cells["rCarno"].Value == null) { break; }
                    item.mCarno = row.Cells["mCarno"].Value.ToString();
                    item.rCarno = row.Cells["rCarno"].Value.ToString();
                    if (!reg.IsMatch(item.mCarno) || !reg.IsMatch(item.rCarno))
                    {
                        ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(this.crm.GetString("车牌不允许包含特殊字符", "车牌不允许包含特殊字符"));
                        return;
                    }
                    lstNewWuSun.Add(item);
                }

                if (lstWuSun.Count >= 0)
                {
                    // The overall result is true only if both saves succeed. The list is then
                    // reloaded from storage and the grid is rebound to it.
                    bResult = systemBLL.UpdateWuSun(lstNewWuSun) && bResult;
                    lstWuSun = systemBLL.getAllWuSun();
                    this.zkDataGridViewWS.DataSource = new BindingList<ParkWuSun>(lstWuSun);
                   zkDataGridViewWS.SetCurrentIndex(lstWuSun.Count - 1);
                }


                if (bResult == true)
                {
                    //保存成功
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(this.crm.GetString("MsgSaveSucceed", "保存成功"));
                    // EnviromentSetting.Reset is called only when both saves report success.
                    EnviromentSetting.Reset();
                }
                else
                {

                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(this.crm.GetString("SaveFailed"));
                }
            }

        }



        /// <summary>
        /// 选择还原文件路径
        /// </summary>
        void newdatapath_Click(object sender, EventArgs e)
        {
            // The folder chosen here goes into txtnewpath, which SqlRestore requires as the target
            // location.
            System.Windows.Forms.FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "请选择文件路径";
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txtnewpath.Text = fbd.SelectedPath;
            }
        }

        private void FrmSysOptionbtnSave_ChangeUICues(object sender, UICuesEventArgs e)
        {

        }

        #endregion

        #endregion

        #region 控件
        /// <summary>
        /// Disposes the designer component container before the base class disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        void btnDataMaSave_Click(object sender, EventArgs e)
        {
            // Focusing the button first moves focus away from any editor still being typed in,
            // before its Value is read.
            btnDataMaSave.Focus();
            if (CurrentDataManageSetting == null)
            {
                CurrentDataManageSetting = new DataManageSetting();
            }

            CurrentDataManageSetting.DataArchiveServerIP = this.DataSrvIP.IPValue;
            // The casts drop any fractional part of the editor values; for example, 30.7 is stored
            // as 30.
            CurrentDataManageSetting.OffineRecordSaveDays = (int)
            this.TxtOffinTBSavedays.Value;
            CurrentDataManageSetting.RecordArchiveSaveDays = (int)
            this.TxtArciveTBSavedays.Value;
            CurrentDataManageSetting.RecordOutSaveDays = (int)
            this.TxtRecordArciveSavedays.Value;
            CurrentDataManageSetting.EventLogSaveDays = (int)
            this.TxtLogPicSavedays.Value;
            CurrentDataManageSetting.RecordInSaveDays = (int)
            this.TxtRecordInPicSavedays.Value;
            CurrentDataManageSetting.PicSaveDays = (int)this.txtPicSavedays.Value;

            try
            {
                // On success EnviromentSetting.Reset is called; a false result or an exception
                // both show the save-failed text.
                bool bResult = systemBLL.UpdateDataManageSetting(CurrentDataManageSetting);
                if (bResult == true)
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(this.crm.GetString("MsgSaveSucceed", "保存成功"));
                    EnviromentSetting.Reset();
                }
                else
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(this.crm.GetString("SaveFailed"));
                }
            }
            catch (Exception e2)
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(this.crm.GetString("SaveFailed") + e2.Message);
            }
        }

        /// <summary>
        /// Runs the same checks as the PostgreSQL backup path, in the same order, but requires
        /// ".bak" somewhere in the path. A backup exception is caught and shown as "备份失败" with its
        /// message.
        /// </summary>
        void SqlServer()
        {
            if (txtDBbackPath.Text.Trim() == "")
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(this.crm.GetString("DBPathNotNull"));
                return;
            }
            if (!txtDBbackPath.Text.Contains(".bak"))
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(this.crm.GetString("PleaseChoiceBackupFile"));
                return;
            }

            if (!txtDBbackPath.Text.Contains("\\"))
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error("该路径不存在");
                return;
            }
            string oldPath = this.txtDBbackPath.Text.Substring(0, this.txtDBbackPath.Text.LastIndexOf("\\"));


            if (!System.IO.Directory.Exists(oldPath))
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error("该路径不存在");
                return;
            }

            try
            {
                MSSQL.ExecuteBackUp(txtDBbackPath.Text);
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(this.crm.GetString("BackupDBSuccess"));
            }
            catch (Exception e)
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error("备份失败" + e.Message);

            }  

        }

        void SqlRestore()
        {
            // Only txtnewpath is checked here. The file itself was already opened and size-checked
            // by pv_RestoreDB_Click before this method is called.
            if(string.IsNullOrEmpty(txtnewpath.Text))
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error("请选择路径");
                return;
            }
            try
            {
                //恢复数据库
                MSSQL.ExecuteDBRestore(txtDBstore.Text, txtDBName.Text, txtnewpath.Text, "1");

                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(String.Format("数据库{0}还原成功，如需使用新数据库，请重新配置数据库", txtDBName.Text));

            }
            catch (Exception e)
            {

                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(String.Format("数据库还原失败，可能原因为：{0}", e.Message));
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Both day counts must be at least 10, even for a category whose box is unchecked, and
            // the first failing field is marked and stops the purge.
            if (txtPicSavedays.Value < 10)
            {
                errorProvider1.SetError(this.txtPicSavedays, "至少保留10天");
                return;
            }
            if (TxtLogPicSavedays.Value < 10)
            {
                errorProvider1.SetError(this.TxtLogPicSavedays, "至少保留10天");
                return;
            }
            try
            {
                errorProvider1.Clear();
                // Each category is purged only when its check box is checked. Any exception from
                // either purge, such as a missing folder, is shown in a message box.
                if (ckPicSavedays.Checked)
                    deleteDir(Convert.ToInt32(txtPicSavedays.Value), ImageProcessFun.GetPictureSavePath());

                // Logs are taken from the "logs" folder under the application base directory.
                if (ckLogSavedays.Checked)
                    deleteDir(Convert.ToInt32(TxtLogPicSavedays.Value), AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "logs");

                MessageBox.Show("应用成功");
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message+exp.ToString());

            }

        }

        /// <summary>
        /// Deletes, together with all their contents, the direct subfolders of path whose creation
        /// time is before midnight at the start of the day `day` days ago. Files lying directly in
        /// path are never touched. For example, at 14:00 with day 10, the cutoff is 00:00 ten days
        /// back. A folder created at 23:59 the evening before that is deleted, and one created at
        /// 08:00 on the cutoff day is kept.
        /// </summary>
        private void deleteDir(int day,string path)
        {
            System.IO.DirectoryInfo[] dirinfo = new System.IO.DirectoryInfo(path).GetDirectories();
            for (int i = 0; i < dirinfo.Length; i++)
            {
                DateTime dt = dirinfo[i].CreationTime;

                DateTime dt2;
                DateTime dtt = DateTime.Now;
                dtt = dtt.AddDays(-day);
                // Formatting to "yyyy-MM-dd" and parsing it back drops the time of day, which
                // gives that midnight cutoff; it is recomputed for each folder.
                dt2 = Convert.ToDateTime(dtt.ToString("yyyy-MM-dd"));

                if (dt < dt2)
                    dirinfo[i].Delete(true);

            }
        }

        #endregion
    }
}
