using System;
using DevExpress.XtraEditors;
using System.Threading;
using ElsaFen.UI.ControlBase;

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

        public DatabaseManagerModule()
        {
            InitializeComponent();

        }

        private void InitPrivilege()
        {
        }

        public new void ReloadLanguage()
        {
        }

        private void btnInitDB_Click(object sender, EventArgs e)
        {
        }

        private void InitializeSystem()
        {
        }

        private void SystemInitialization_Finished()
        {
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
        }

        private void RestoreDatabase(object filePath)
        {
        }

        private void btnRestoreDB_Click(object sender, EventArgs e)
        {
        }

        private void DatabaseManagerModule_Load(object sender, EventArgs e)
        {
            InitPrivilege();
        }
    }
}
