/*
 * The chooser gets its input from a static message event, not from arguments. The form subscribes
 * when it is constructed, fills its checklist when a SelectColumnEventArgs arrives and
 * unsubscribes when it closes, so the message must come while the form exists. The caller reads
 * DispalyField after the dialog returns OK. Cancel leaves either the last OK result or the empty
 * starting list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElsaFen.BLL.Report;
using ElsaFen.Common.Entities;
using ElsaFen.UI.ControlsHelp;
using Framework.Global.Enviroment;
using Framework.Utility;

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// 选择列的消息：要列出的类型（其 Reportable 属性）和当前的报表模板（可为空）。
    /// </summary>
    public class SelectColumnEventArgs : EventArgs
    {
        public SelectColumnEventArgs(Type columnType, ReportTemplate template)
        {
            ColumnType = columnType;
            Template = template;
        }

        public Type ColumnType { get; private set; }

        public ReportTemplate Template { get; private set; }
    }

    /// <summary>
    /// 报表显示列选择窗口：收到 SelectColumnEventArgs 消息后列出类型的可报表字段，
    /// 模板中已保存的列预先勾选；确定后 DispalyField 为勾选的列。
    /// </summary>
    public class FrmSelectColumn : BelviFen.UI.Base.FrmBase
    {
        private readonly CheckedListBoxControl lstColumns = new CheckedListBoxControl();
        private readonly ElsaFen.UI.ControlBase.SimpleButton2 btnOK = new ElsaFen.UI.ControlBase.SimpleButton2();
        private readonly ElsaFen.UI.ControlBase.SimpleButton2 btnCancel = new ElsaFen.UI.ControlBase.SimpleButton2();
        /// <summary>
        /// Starts empty and is replaced as a whole on each OK, so a list read earlier is not
        /// changed later.
        /// </summary>
        private List<SelectedColumnInfo> _dispalyField = new List<SelectedColumnInfo>();

        public FrmSelectColumn()
        {
            FormCaption = crm.GetString("FrmSelectColumn", "Select Column");
            lstColumns.SetBounds(12, 12, 300, 330);
            // A single click toggles an item's check.
            lstColumns.CheckOnClick = true;
            btnOK.SetBounds(126, 352, 90, 30);
            btnOK.Text = crm.GetString("btnOK.Text", "OK");
            btnOK.Click += btnOK_Click;
            btnCancel.SetBounds(222, 352, 90, 30);
            btnCancel.Text = crm.GetString("btnCancel.Text", "Cancel");
            // Cancel closes the dialog through its DialogResult, and CancelButton maps the Esc key
            // to it; DispalyField stays untouched.
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lstColumns, btnOK, btnCancel });
            ClientSize = new Size(324, 394);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            CancelButton = btnCancel;
            // The caller sends the message after creating this form and before showing it.
            ObserverMidModule.MessageReceived += ObserverMidModule_MessageReceived;
        }

        /// <summary>
        /// 选中的显示列
        /// </summary>
        public List<SelectedColumnInfo> DispalyField
        {
            get { return _dispalyField; }
        }

        private void ObserverMidModule_MessageReceived(object sender, EventArgs e)
        {
            SelectColumnEventArgs args = e as SelectColumnEventArgs;
            // Every subscribed chooser receives every message, so other message kinds are ignored
            // here.
            if (args == null) return;
            List<SelectedColumnInfo> saved = new List<SelectedColumnInfo>();
            // Without a stored template, or if its bytes do not deserialize to an employee
            // template with a column list, nothing is pre-ticked.
            if (args.Template != null && args.Template.Template != null)
            {
                EmployeeReportTemplateEntity entity = SerializationHelper.DeserializeFromBytes(args.Template.Template) as EmployeeReportTemplateEntity;
                if (entity != null && entity.DispalyField != null) saved = entity.DispalyField;
            }
            // Clearing first keeps a repeated message from duplicating entries.
            lstColumns.Items.Clear();
            foreach (ComboxData field in ReportBuilderHelper.GetDispalyField(args.ColumnType, crm))
            {
                // A field is ticked when a saved column has the same ColumnName as the field's
                // Value.
                lstColumns.Items.Add(field, saved.Exists(c => c.ColumnName == field.Value));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _dispalyField = new List<SelectedColumnInfo>();
            // With nothing ticked, OK still returns an empty list.
            foreach (ComboxData field in lstColumns.CheckedItems)
            {
                _dispalyField.Add(new SelectedColumnInfo { ColumnName = field.Value, Caption = field.Text });
            }
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The event is static, so without this the closed form would stay referenced and keep
            // handling messages.
            ObserverMidModule.MessageReceived -= ObserverMidModule_MessageReceived;
            base.OnFormClosed(e);
        }
    }
}
