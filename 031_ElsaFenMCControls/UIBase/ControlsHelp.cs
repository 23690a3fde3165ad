// The project's own UI helpers (namespace ElsaFen.UI.ControlsHelp): message boxes with the language's captions,
// a wait box, the screens' colours, the message relay between modules and the base of the report-template modules.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElsaFen.Common.Entities;
using ElsaFen.UI.ControlBase;
using Framework.Language;

namespace ElsaFen.UI.ControlsHelp
{
    /// <summary>
    /// 提示框，标题取当前语言。
    /// </summary>
    public static class XtraMessageBoxHelper
    {
        /// <summary>
        /// Fetched from Language.GetLanguageRes() on every use rather than cached, so each box
        /// looks up its caption at the moment it is shown.
        /// </summary>
        private static ResourcesManagement crm
        {
            get { return Language.GetLanguageRes(); }
        }

        public static DialogResult Error(string message)
        {
            return XtraMessageBox.Show(message, crm.GetString("MsgCaptionError", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult Information(string message)
        {
            return XtraMessageBox.Show(message, crm.GetString("MsgCaptionInformation", "Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Offers only Yes and No, so callers test the result against DialogResult.Yes.
        /// </summary>
        public static DialogResult ConfirmYesNo(string message)
        {
            return XtraMessageBox.Show(message, crm.GetString("MsgCaptionConfirm", "Confirm"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 开始一项耗时操作：显示等待光标，直到界面再次处理消息。
        /// </summary>
        public static void StartProcess()
        {
            Cursor.Current = Cursors.WaitCursor;
        }
    }

    /// <summary>
    /// 等待框：在后台执行 work，完成或超过 timeoutSeconds 秒时关闭。
    /// </summary>
    public class WaitingBox : XtraForm
    {
        /// <summary>
        /// DoWork runs on a thread-pool thread, so the caller's work must not touch this form's
        /// controls directly.
        /// </summary>
        private readonly BackgroundWorker worker = new BackgroundWorker();
        /// <summary>
        /// A Windows Forms timer, so Tick and the Close it calls run on the UI thread.
        /// </summary>
        private readonly Timer timer = new Timer();
        private readonly Label lblMessage = new Label();
        private readonly Label lblTime = new Label();
        private readonly int timeoutSeconds;
        private readonly bool showTime;
        /// <summary>
        /// Counts whole seconds, one per Tick, from when the box is shown. It is compared with
        /// timeoutSeconds.
        /// </summary>
        private int seconds = 0;

        public WaitingBox(DoWorkEventHandler work, int timeoutSeconds, string message, bool allowCancel, bool showTime)
        {
            this.timeoutSeconds = timeoutSeconds;
            this.showTime = showTime;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Size = new Size(320, 130);

            lblMessage.Text = message;
            lblMessage.AutoSize = false;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.SetBounds(10, 10, 290, 30);
            lblTime.TextAlign = ContentAlignment.MiddleCenter;
            lblTime.SetBounds(10, 40, 290, 20);
            lblTime.Visible = showTime;
            this.Controls.Add(lblMessage);
            this.Controls.Add(lblTime);
            // Without allowCancel the box closes only when the work finishes or the timeout is
            // reached, because ControlBox is turned off.
            if (allowCancel)
            {
                Button btnCancel = new Button { Text = Language.GetLanguageRes().GetString("btnCancel.Text", "Cancel") };
                btnCancel.SetBounds(118, 64, 80, 25);
                btnCancel.Click += (s, e) => this.Close();
                this.Controls.Add(btnCancel);
            }

            worker.DoWork += work;
            // RunWorkerCompleted is raised on the thread that called RunWorkerAsync, which is the
            // UI thread in OnShown, so Close can be called directly here.
            worker.RunWorkerCompleted += (s, e) => this.Close();
            timer.Interval = 1000;
            timer.Tick += Timer_Tick;
        }

        protected override void OnShown(EventArgs e)
        {
            // The clock and the work start only after the form is on screen, so a quick job cannot
            // close the box before it appears.
            base.OnShown(e);
            ShowTime();
            timer.Start();
            worker.RunWorkerAsync();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            seconds++;
            ShowTime();
            // Example: timeoutSeconds 10 closes on the tenth tick, about ten seconds after
            // showing. A value of 0 or less closes on the first tick.
            if (seconds >= timeoutSeconds)
            {
                this.Close();
            }
        }

        private void ShowTime()
        {
            // Example: three ticks into a 30-second limit, the label reads "3 / 30s".
            if (showTime) lblTime.Text = string.Format("{0} / {1}s", seconds, timeoutSeconds);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stops the timer so that no later tick counts or calls Close on a closed form.
            timer.Stop();
            base.OnFormClosed(e);
        }
    }

    /// <summary>
    /// 模块背景色与鼠标悬停时的边框色。
    /// </summary>
    public static class SystemColor
    {
        public static readonly Color BackColor = Color.FromArgb(243, 245, 240);
        public static readonly Color BorderColor = Color.FromArgb(199, 215, 234);
    }

    /// <summary>
    /// 当前记录的状态，框架据此启用删除按钮。
    /// </summary>
    public static class CCurrentRecord
    {
        /// <summary>
        /// Static, so one value is shared by every screen in the process, and whoever sets it last
        /// decides.
        /// </summary>
        public static bool AllowDelete { get; set; }
    }

    /// <summary>
    /// 模块之间的消息中转：发送方 SendMessage，接收方订阅 MessageReceived。
    /// </summary>
    public static class ObserverMidModule
    {
        /// <summary>
        /// Static event: each subscriber stays referenced until it unsubscribes, so a module that
        /// subscribes should remove its handler when it closes.
        /// </summary>
        public static event EventHandler MessageReceived;

        public static void SendMessage(object sender, EventArgs args)
        {
            // Handlers run synchronously on the sender's thread, in subscription order. With no
            // subscriber the message goes nowhere.
            if (MessageReceived != null) MessageReceived(sender, args);
        }
    }

    /// <summary>
    /// 报表模板模块的基类：左边是报表类型（第一层）和其模板（第二层）的树，右边是模板设置 groupBox1
    /// 和新增、保存、删除、预览按钮。选中类型时只能新增；选中模板时加载它，可保存、删除、预览。
    /// </summary>
    public class ReportBaseModule : ModuleBase
    {
        protected Panel pnlTreelistM = new Panel();
        protected LabelControl labelControl1 = new LabelControl();
        protected TreeView treeView1 = new TreeView();
        protected GroupBox groupBox1 = new GroupBox();
        protected DevExpress.XtraEditors.SimpleButton btnAddReport = new DevExpress.XtraEditors.SimpleButton();
        protected DevExpress.XtraEditors.SimpleButton btnUpdateReport = new DevExpress.XtraEditors.SimpleButton();
        protected DevExpress.XtraEditors.SimpleButton btnDeleteReport = new DevExpress.XtraEditors.SimpleButton();
        protected DevExpress.XtraEditors.SimpleButton btnViewReport = new DevExpress.XtraEditors.SimpleButton();
        /// <summary>
        /// 当前用户可否保存模板。
        /// </summary>
        protected bool updateEnabledProperty = true;

        public ReportBaseModule()
        {
            // Docking is applied from the last-added control to the first. treeView1 is added
            // before labelControl1, so the label takes the top and the tree fills the rest.
            pnlTreelistM.Dock = DockStyle.Left;
            pnlTreelistM.Width = 220;
            labelControl1.Dock = DockStyle.Top;
            treeView1.Dock = DockStyle.Fill;
            treeView1.HideSelection = false;
            treeView1.AfterSelect += TreeView1_AfterSelect;
            pnlTreelistM.Controls.Add(treeView1);
            pnlTreelistM.Controls.Add(labelControl1);

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            // The texts given here become the fallback that InitLanguage passes to the resource
            // lookup.
            AddButton(pnlButtons, btnAddReport, "btnAddReport", "&Add", (s, e) => ProcessAddReport());
            AddButton(pnlButtons, btnUpdateReport, "btnUpdateReport", "&Save", (s, e) => ProcessUpdateReport());
            AddButton(pnlButtons, btnDeleteReport, "btnDeleteReport", "&Delete", (s, e) => ProcessDeleteReport());
            AddButton(pnlButtons, btnViewReport, "btnViewReport", "&Preview", (s, e) => ProcessViewReport());
            groupBox1.SetBounds(230, 40, 520, 420);
            groupBox1.Enabled = false;

            // Added in this order so pnlTreelistM docks first and takes the full-height left 220
            // pixels, and pnlButtons then takes the top 36 pixels of what remains. groupBox1 is
            // not docked; its fixed bounds at x 230, y 40 clear both.
            this.Controls.Add(groupBox1);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(pnlTreelistM);
            this.Size = new Size(760, 470);
            SetButtons(null);
        }

        private void AddButton(FlowLayoutPanel panel, DevExpress.XtraEditors.SimpleButton button, string name, string text, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.Click += click;
            panel.Controls.Add(button);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Texts are translated before base.OnLoad, so handlers of the Load event already see
            // the translated texts.
            InitLanguage();
            base.OnLoad(e);
        }

        protected virtual void InitLanguage()
        {
            btnAddReport.Text = crm.GetString("btnAddReport.Text", btnAddReport.Text);
            btnUpdateReport.Text = crm.GetString("btnUpdateReport.Text", btnUpdateReport.Text);
            btnDeleteReport.Text = crm.GetString("btnDeleteReport.Text", btnDeleteReport.Text);
            btnViewReport.Text = crm.GetString("btnViewReport.Text", btnViewReport.Text);
        }

        /// <summary>
        /// 在 parent 下（为 null 时在根上）加一个节点。
        /// </summary>
        protected TreeNode AddTreeNode(TreeNode parent, string key, string text, bool check, object tag, int imageIndex)
        {
            // Name holds the key, so the node can be found in a Nodes collection by key. Giving
            // SelectedImageIndex the same index keeps the icon from changing when the node is
            // selected.
            TreeNode node = new TreeNode(text) { Name = key, Tag = tag, Checked = check, ImageIndex = imageIndex, SelectedImageIndex = imageIndex };
            (parent == null ? treeView1.Nodes : parent.Nodes).Add(node);
            return node;
        }

        private void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Buttons are set first, then the hook runs, and LoadData comes last. Any level above
            // 0, not only the second, is handled as a template.
            SetButtons(e.Node);
            if (e.Node.Level == 0)
            {
                FocusedRootNodeExtension(e.Node);
            }
            else
            {
                groupBox1.Enabled = true;
                FocusedSencondLevelNodeExtension(e.Node);
                // Tag is cast with as, so a node whose Tag is not a ReportTemplate passes null to
                // LoadData.
                LoadData(e.Node.Tag as ReportTemplate);
            }
        }

        private void SetButtons(TreeNode node)
        {
            // Example: a root node enables only Add. A template node enables Delete and Preview,
            // and Save as well when updateEnabledProperty is true at the moment of selection.
            bool template = node != null && node.Level > 0;
            btnAddReport.Enabled = node != null && node.Level == 0;
            btnUpdateReport.Enabled = template && updateEnabledProperty;
            btnDeleteReport.Enabled = template;
            btnViewReport.Enabled = template;
        }

        protected virtual void FocusedRootNodeExtension(TreeNode node) { }

        protected virtual void FocusedSencondLevelNodeExtension(TreeNode node) { }

        protected virtual void LoadData(ReportTemplate template) { }

        /// <summary>
        /// 新增模板：清空选择以外的状态，模板设置可编辑。
        /// </summary>
        protected virtual void ProcessAddReport()
        {
            // Add stays enabled, and Delete and Preview stay off until a template node is
            // selected. Overrides get these states only if they call base.
            groupBox1.Enabled = true;
            btnUpdateReport.Enabled = updateEnabledProperty;
            btnDeleteReport.Enabled = false;
            btnViewReport.Enabled = false;
        }

        protected virtual void ProcessUpdateReport() { }

        protected virtual void ProcessDeleteReport() { }

        protected virtual void ProcessViewReport() { }
    }
}
