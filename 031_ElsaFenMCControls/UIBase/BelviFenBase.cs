// The project's own dialog base (namespace BelviFen.UI.Base): the gate, charge and shift dialogs derive from it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Framework.Language;

namespace BelviFen.UI.Base
{
    /// <summary>
    /// 对话框基类：标题取自 FormCaption；关闭时先通知 FormCloseing，并结束仍在进行的轮询（IsNeedQuery）。
    /// </summary>
    public class FrmBase : XtraForm
    {
        public delegate void Closeing();

        /// <summary>
        /// 窗体关闭前触发。
        /// </summary>
        public event Closeing FormCloseing;

        /// <summary>
        /// Language resources are loaded once per form when fields initialize, before the
        /// constructor body runs; OnLoad reads them.
        /// </summary>
        protected ResourcesManagement crm = Language.GetLanguageRes();

        public FrmBase()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Font = new Font("Tahoma", 9F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // Polling starts enabled. OnFormClosing clears it only when the close goes through.
            this.IsNeedQuery = true;
            this.EnableExit = true;
        }

        public string FormCaption
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// 有一项操作（如扫码支付）正在进行。
        /// </summary>
        public bool IsRunning { get; set; }

        /// <summary>
        /// 后台轮询是否继续；窗体关闭时清除。
        /// </summary>
        public bool IsNeedQuery { get; set; }

        /// <summary>
        /// 关闭本窗体后是否可退出程序，由打开它的一方读取。
        /// </summary>
        public bool EnableExit { get; set; }

        /// <summary>
        /// 标题栏关闭按钮是否显示。
        /// </summary>
        protected bool formCloseVisable
        {
            get { return this.ControlBox; }
            set { this.ControlBox = value; }
        }

        /// <summary>
        /// 按控件名取语言资源（键 "控件名.Text"），没有的键保持原文字；窗体自己的 Load 随后执行。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Texts are applied before base.OnLoad raises Load, so Load handlers see translated
            // texts and can still replace them.
            ApplyLanguage(this.Controls);
            base.OnLoad(e);
        }

        /// <summary>
        /// Walks the whole control tree depth-first. A control without a Name is not looked up, but
        /// its children still are.
        /// </summary>
        private void ApplyLanguage(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (!string.IsNullOrEmpty(control.Name))
                {
                    crm.ApplyResources(control, control.Name);
                }
                ApplyLanguage(control.Controls);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Subscribers are notified before base.OnFormClosing runs the FormClosing handlers, so
            // they hear of the close even if a handler then cancels it.
            if (FormCloseing != null)
            {
                FormCloseing();
            }
            base.OnFormClosing(e);
            // Cancel is read after the base call so that a FormClosing handler can veto the close
            // without stopping the polling.
            if (!e.Cancel)
            {
                IsNeedQuery = false;
            }
        }
    }
}
