using System;
using DevExpress.XtraEditors;
using System.Threading;
using ElsaFen.UI.ControlBase;
using System.IO;
using System.Windows.Forms;
using ElsaFen.MC.BLL.DataManage;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.UI.ControlsHelp;
using Framework.Utility;

namespace BelviFen.UI.SystemSetting
{
    public partial class DatabaseManagerModule : ModuleBase
    {
        /// <summary>
        /// Rights default to false, so every action stays disabled until one is granted.
        /// </summary>
        private bool hasInitRight = false;
        private bool hasBackupRight = false;
        private bool hasRestoreRight = false;
        /// <summary>
        /// Set by the backup or restore thread, read by DBManager_Finished.
        /// </summary>
        private bool isBackup = false;
        private bool dbSucceed = false;

        public DatabaseManagerModule()
        {
            InitializeComponent();

        }

        private void InitPrivilege()
        {
            // The rights are the Init, Backup and Restore privileges of the Database menu.
            if (LoginManagement.loginUser != null)
            {
                this.hasInitRight = CheckAction.GetRightWithActionButton(LoginManagement.loginUser, "Database", "Init");
                this.hasBackupRight = CheckAction.GetRightWithActionButton(LoginManagement.loginUser, "Database", "Backup");
                this.hasRestoreRight = CheckAction.GetRightWithActionButton(LoginManagement.loginUser, "Database", "Restore");
            }
            SetButtonEnable(true);
        }

        public new void ReloadLanguage()
        {
            this.btnInitDB.Text = crm.GetString("btnInitDB", "Initialize database");
            this.btnBackupDB.Text = crm.GetString("btnBackupDB", "Backup database");
            this.btnRestoreDB.Text = crm.GetString("btnRestoreDB", "Restore database");
            this.btnChangeDB.Text = crm.GetString("btnChangeDB", "Change database");
        }

        private void btnInitDB_Click(object sender, EventArgs e)
        {
            // Initialization clears all data and writes the default data, so it is confirmed first.
            if (XtraMessageBoxHelper.ConfirmYesNo(crm.GetString("MsgSureToInitDB", "All data will be cleared. Continue?")) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            SetButtonEnable(false);
            // One step per table cleared and one per default-data step.
            this.pbInitializeDB.Properties.Maximum = SystemInitialization.tableList.Count + 10;
            this.pbInitializeDB.Position = 0;
            this.pbInitializeDB.Visible = true;
            this.lblHintMsg.Visible = true;
            SystemInitialization.onIncrement += SystemInitialization_onIncrement;
            SystemInitialization.Finished += SystemInitialization_Finished;
            new Thread(InitializeSystem) { IsBackground = true }.Start();
        }

        private void InitializeSystem()
        {
            SystemInitialization.InitializeSystem();
        }

        private void SystemInitialization_Finished()
        {
            SystemInitialization.onIncrement -= SystemInitialization_onIncrement;
            SystemInitialization.Finished -= SystemInitialization_Finished;
            this.BeginInvoke(new ThreadStart(delegate
            {
                this.pbInitializeDB.Visible = false;
                this.lblHintMsg.Visible = false;
                SetButtonEnable(true);
                XtraMessageBoxHelper.Information(crm.GetString("InitDBSuccess", "Database initialized"));
            }));
        }

        private void SystemInitialization_onIncrement(string message)
        {
            // Queues the update on the UI thread without blocking the caller, so this handler can
            // be raised from another thread. Each message advances the bar by one step.
            this.BeginInvoke(new ThreadStart(delegate
            {
                lblHintMsg.Text = message;
                this.pbInitializeDB.Increment(1);
                this.Refresh();
            }));
        }

        private void btnBackupDB_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            StartDBThread(BackupDatabase, this.saveFileDialog1.FileName);
        }

        /// <summary>
        /// Runs a backup or restore on its own thread, with the progress bar showing.
        /// </summary>
        private void StartDBThread(ParameterizedThreadStart work, string filePath)
        {
            SetButtonEnable(false);
            this.pbBackupDB.Properties.Maximum = 2;
            this.pbBackupDB.Position = 0;
            this.pbBackupDB.Visible = true;
            this.lblHintMsg.Visible = true;
            new Thread(work) { IsBackground = true }.Start(filePath);
        }

        /// <summary>
        /// The database name of the current connection, the one that is backed up and restored.
        /// </summary>
        private static string CurrentDatabaseName()
        {
            var builder = new System.Data.Common.DbConnectionStringBuilder();
            builder.ConnectionString = Framework.DBAccess.Postgres.connectionString;
            object name;
            return builder.TryGetValue("Database", out name) ? name.ToString() : string.Empty;
        }

        private void DBManager_onIncrement(string msg)
        {
            // Same UI-thread marshalling as the initialisation handler, but it advances the backup
            // bar.
            this.BeginInvoke(new ThreadStart(delegate
            {
                lblHintMsg.Text = msg;
                this.pbBackupDB.Increment(1);
                this.Refresh();
            }));
        }

        private void DBManager_Finished()
        {
            // The outcome is read here, on the worker thread, before the UI thread shows it.
            bool backup = this.isBackup;
            bool succeed = this.dbSucceed;
            this.BeginInvoke(new ThreadStart(delegate
            {
                this.pbBackupDB.Visible = false;
                this.lblHintMsg.Visible = false;
                SetButtonEnable(true);
                if (backup)
                {
                    if (succeed) XtraMessageBoxHelper.Information(crm.GetString("BackupDBSuccess", "Backup succeeded"));
                    else XtraMessageBoxHelper.Error(crm.GetString("BackupDBFailure", "Backup failed"));
                }
                else
                {
                    if (succeed) XtraMessageBoxHelper.Information(crm.GetString("RestoreDBSuccess", "Restore succeeded"));
                    else XtraMessageBoxHelper.Error(crm.GetString("RestoreDBFailure", "Restore failed"));
                }
            }));
        }

        private void SetButtonEnable(bool enable)
        {
            // A button is enabled only when both the caller allows it and the user holds that
            // right, so passing true never unlocks an action the user lacks.
            this.btnBackupDB.Enabled = enable && this.hasBackupRight;
            this.btnInitDB.Enabled = enable && this.hasInitRight;
            this.btnRestoreDB.Enabled = enable && this.hasRestoreRight;
        }

        private void BackupDatabase(object filePath)
        {
            string path = filePath.ToString();
            this.isBackup = true;
            this.dbSucceed = false;
            try
            {
                DBManager_onIncrement(crm.GetString("MsgBackupDB", "Backing up the database..."));
                if (File.Exists(path)) File.Delete(path);
                new DataSetting().DatabaseBackUp(CurrentDatabaseName(), path);
                // The dump tool reports nothing back, so the written file is the result.
                this.dbSucceed = File.Exists(path) && new FileInfo(path).Length > 0;
                DBManager_onIncrement(string.Empty);
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            DBManager_Finished();
        }

        private void RestoreDatabase(object filePath)
        {
            string path = filePath.ToString();
            this.isBackup = false;
            this.dbSucceed = false;
            try
            {
                // As DBManager.RestoreDatabase does, the current data is cleared before the backup
                // is loaded into the same database. The backup holds the tables with their data and
                // sequence, so the whole schema goes and the database then holds just the backup.
                DBManager_onIncrement(crm.GetString("HintClear", "Clear"));
                Framework.DBAccess.Postgres.ExecuteNonQueryText("drop schema public cascade; create schema public");
                DBManager_onIncrement(crm.GetString("MsgRestoreDB", "Restoring the database..."));
                new DataSetting().DatabaseRestor(CurrentDatabaseName(), path);
                // The load tool reports nothing back; a backup always holds a user, so users
                // being back is the result.
                this.dbSucceed = Convert.ToInt32(Framework.DBAccess.Postgres.ExecuteScalarText("select count(*) from sys_user")) > 0;
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            DBManager_Finished();
        }

        private void btnRestoreDB_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // An empty file would leave the database cleared and nothing loaded.
            if (!File.Exists(this.openFileDialog1.FileName) || new FileInfo(this.openFileDialog1.FileName).Length < 1)
            {
                XtraMessageBoxHelper.Error(crm.GetString("PleaseChoiceBackupFile", "Please choose a backup file"));
                return;
            }
            if (XtraMessageBoxHelper.ConfirmYesNo(crm.GetString("MsgSureToRestoreDB", "The current data will be replaced by the backup. Continue?")) != DialogResult.Yes)
            {
                return;
            }
            StartDBThread(RestoreDatabase, this.openFileDialog1.FileName);
        }

        private void DatabaseManagerModule_Load(object sender, EventArgs e)
        {
            ReloadLanguage();
            InitPrivilege();
        }
    }
}
