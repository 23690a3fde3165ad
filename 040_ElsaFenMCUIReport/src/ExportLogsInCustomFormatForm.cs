/*
 * Lets the user export device in/out records for a date range into a file whose layout is set on
 * the form: a folder, a date-based file name pattern, an extension, a field separator and up to
 * nine ordered data fields, each with its own format. On load the form restores the settings last
 * saved under the app setting key PunchExportSetting and fills the nine DataFieldFormat slots from
 * them. Generate checks the range, path and symbols, then builds a DataTable whose column i
 * matches field i of the chosen list. It fills one row per record and writes the file as delimited
 * text, PDF or XLSX. After each export attempt that passes these checks, the current settings are
 * serialized to Base64 and saved under the same key, so the next load shows them again.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using Framework.Global.Enviroment;
using Framework.Global.Utilities;
using Framework.Utility;
using ElsaFen.MC.BLL.Report;
using ElsaFen.MC.BLL.DeviceRecord;
using System.Linq;
using ElsaFen.UI.ControlsHelp;
using BelviFen.UI.Base;
using System.IO;

#endregion

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// 客户化格式文件导出界面
    /// </summary> 
    public class ExportLogsInCustomFormatForm : BelviFen.UI.Base.FrmBase
    {
        /// <summary>
        /// Its CarNO narrows the export to records whose plate contains it; a null or empty CarNO
        /// exports every plate in the date range.
        /// </summary>
        private AttendanceReportTemplateEntity templateEntity = new AttendanceReportTemplateEntity();

        public ExportLogsInCustomFormatForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Callers set this before the form is shown, because GetExportLogs reads CarNO from it on
        /// each generate.
        /// </summary>
        public AttendanceReportTemplateEntity TemplateEntity
        {
            get { return templateEntity; }
            set { templateEntity = value; }
        }

        /// <summary>
        /// Reads the file options and the chosen fields from the controls into a new ExportSetting;
        /// both btnGenerate_Click and the saved settings use this result.
        /// </summary>
        private ExportSetting GetExportField()
        {
            ExportSetting exSetting = new ExportSetting();
            ExportFileSetting exportFileSetting = new ExportFileSetting();
            exportFileSetting.filePath = edtFilePath.Text;
            exportFileSetting.fileNameFormat = cmbFilenameFormat.Text;
            exportFileSetting.fileExtensionIndex = cmbExtension.SelectedIndex;
            exportFileSetting.fileExtension = cmbExtension.Text;
            exportFileSetting.filedSeparatorIndex = cmbSeparator.SelectedIndex;

            List<ExportField> exportList = new List<ExportField>();
            // The panel holds dataFieldFormat9 down to dataFieldFormat1 in that order, after the
            // grid, so inserting each one at index 0 turns the list into slot 1 first, slot 9
            // last.
            foreach (Control c in pnlDataFieldSet.Controls)
            {
                if (c is DataFieldFormat)
                {
                    DataFieldFormat df = c as DataFieldFormat;

                    // Slots with no field chosen are dropped, so the list is compact: with slots
                    // 1, 3 and 4 set, it has three entries and slot 3 becomes entry 2.
                    if (!string.IsNullOrEmpty(df.TheExportField.fieldname))
                        exportList.Insert(0, df.TheExportField);
                }
            }
            exSetting.exportFile = exportFileSetting;
            exSetting.exportFieldList = exportList;

            return exSetting;
        }

        private void ExportLogs(DataTable data, ExportFileSetting exportFileSetting)
        {
            if (data.Rows.Count > 0)
            {
                // The name is the folder, a backslash, the current time in the chosen pattern, a
                // dot and the extension; for dd-MM-yyyy and csv that is today's day-month-year
                // followed by .csv.
                string fileName = string.Format("{0}.{1}", exportFileSetting.filePath + "\\" + DateTime.Now.ToString(exportFileSetting.fileNameFormat), exportFileSetting.fileExtension);

                string separator = string.Empty;
                // The indices follow the order of the separator items that the load handler adds:
                // none, Comma, Space, Tab.
                switch (exportFileSetting.filedSeparatorIndex)
                {
                    case 1:
                        separator = ",";
                        break;
                    case 2:
                        separator = " ";
                        break;
                    case 3:
                        separator = "\t";
                        break;
                    default:
                        separator = string.Empty;
                        break;
                }

                // The indices follow the designer's extension list txt, csv, dat, pdf, xlsx, so
                // that list and these cases must change together.
                switch (exportFileSetting.fileExtensionIndex)
                {
                    case 0://.txt
                    case 1://.csv
                    case 2://.dat
                        {
                            Framework.Global.Utilities.ExportBase.ExportData(data, fileName, separator, false);//导出到txt、csv、dat中，
                            break;
                        }
                    case 3://.pdf
                        {
                            // The hidden grid is used only to export: the table is bound to it and
                            // its view writes the file, and the separator does not apply here.
                            gridControl1.DataSource = data;
                            gridView1.ExportToPdf(fileName);
                            break;
                        }
                    case 4://.xlsx
                        {
                            gridControl1.DataSource = data;
                            gridView1.ExportToXlsx(fileName);
                            break;
                        }
                }
                XtraMessageBoxHelper.Information(crm.GetString("ExportLogsSucceed", "Log records exported successfully "));
            }
            else
            {
                // An empty result writes no file at all.
                XtraMessageBoxHelper.Error(crm.GetString("NoExportLogs", "No logs exists "));
            }
        }

        /// <summary>
        /// Fills one row per device in/out record of the chosen days (and the screen's plate, if
        /// any), oldest first. Column i holds field i of exportFieldList in its format: character
        /// fields padded with zeros or cut to their number of characters (0 keeps them as they are),
        /// punch_time in its date pattern, workstate as the In or Out symbol, and the reserved field
        /// as that many zeros.
        /// </summary>
        private void GetExportLogs(ref DataTable data, List<ExportField> exportFieldList)
        {
            // Which pair of date controls is read depends on the calendar type, with the same rule
            // as btnGenerate_Click.
            DateTime startTime = GlobaVaribles._CalendType != CalendarType.Normal ? dateMaskEditFrom.DT.Date : dtFrom.DateTime.Date;
            // One day less one second makes the To date inclusive up to 23:59:59 of that day.
            DateTime endTime = (GlobaVaribles._CalendType != CalendarType.Normal ? dateMaskEditTo.DT.Date : dtTo.DateTime.Date).AddDays(1).AddSeconds(-1);
            string carNO = templateEntity.CarNO ?? string.Empty;
            // The plate filter is a substring match, so CarNO "12" also selects "A123".
            List<DeviceRecordInOut> records = new DeviceRecordInOutBLL().GetAllInOutInDB()
                .Where(r => r.TimeSecond >= startTime && r.TimeSecond <= endTime && (carNO == string.Empty || (r.CarNumber ?? string.Empty).Contains(carNO)))
                .OrderBy(r => r.TimeSecond).ToList();
            foreach (DeviceRecordInOut record in records)
            {
                DataRow row = data.NewRow();
                // Index i writes column "field"+i, which btnGenerate_Click created in the same
                // list order, so both loops must walk the same list.
                for (int i = 0; i < exportFieldList.Count; i++)
                {
                    ExportField ef = exportFieldList[i];
                    int length;
                    // A format that is not a whole number, such as a date pattern, leaves length
                    // at 0, so no padding or cutting is done.
                    int.TryParse(ef.format, out length);
                    string value = string.Empty;
                    switch (ef.fieldname)
                    {
                        case "terminal_no": value = record.DeviceID.ToString(); break;
                        case "terminal_name": value = record.EventAddr ?? string.Empty; break;
                        case "emp_pin": value = record.CarNumber ?? string.Empty; break;
                        case "wc_code": value = record.EventType.ToString(); break;
                        case "punch_time": value = record.TimeSecond.ToString(ef.format); break;
                        // Any InOutState other than 0 is written as the Out symbol.
                        case "workstate": value = record.InOutState == 0 ? ef.inSymbol : ef.outSymbol; break;
                        // A fieldname that matches no case leaves an empty value, which the step
                        // below may still pad to zeros.
                        case "reserved_field": value = new string('0', Math.Max(length, 0)); break;
                    }
                    if (ef.fieldIndex >= 1 && ef.fieldIndex <= 4 && length > 0)
                    {
                        // With length 6, "42" becomes "000042" and "ABCDEFGH" becomes "ABCDEF".
                        value = value.Length > length ? value.Substring(0, length) : value.PadLeft(length, '0');
                    }
                    row[i] = value;
                }
                data.Rows.Add(row);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {          
            // The same date rule is recomputed in GetExportLogs, so the two must stay in step.
            DateTime startTime = dtFrom.DateTime.Date;
            DateTime endTime = dtTo.DateTime.Date.AddDays(1).AddSeconds(-1);

            if (GlobaVaribles._CalendType != CalendarType.Normal)
            {
                startTime = dateMaskEditFrom.DT.Date;
                endTime = dateMaskEditTo.DT.Date.AddDays(1).AddSeconds(-1);
            }

            // Equal dates pass, since endTime ends one second before the next day.
            if (endTime < startTime)
            {
                XtraMessageBoxHelper.Error(crm.GetString("ErrorDatePeriod", "To Date need after From Date"));
                return;
            }

            if (string.IsNullOrEmpty(edtFilePath.Text))
            {
                XtraMessageBoxHelper.Error(crm.GetString("ErrorFilePath", "Please Specify File Path"));
                return;
            }

            ExportSetting exportSetting = GetExportField();
            // With no field chosen nothing is exported and the settings are not saved.
            if (exportSetting.exportFieldList.Count > 0)//选择了导出的字段
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    DataTable data = new DataTable();
                    // Column names run field0, field1, ... in list order, and the caption comes
                    // from the field.
                    int fldIndex = 0;
                    foreach (ExportField ef in exportSetting.exportFieldList)
                    {
                        if (ef.fieldname == "workstate")
                        {
                            // An empty symbol would make In and Out rows look the same, so the
                            // export stops here.
                            if (string.IsNullOrEmpty(ef.inSymbol) || string.IsNullOrEmpty(ef.outSymbol))
                            {
                                XtraMessageBoxHelper.Error(crm.GetString("ErrorSymbol", "In Symbol or Out Symbol field value cannot be Blank"));
                                // Returning inside try still runs finally, which resets the
                                // cursor, but it skips saving the settings below.
                                return;
                            }
                        }

                        data.Columns.Add(new DataColumn() { ColumnName = "field" + fldIndex, Caption = ef.caption });

                        fldIndex++;
                    }

                    // The table is filled in place with rows that match the columns just added.
                    GetExportLogs(ref data, exportSetting.exportFieldList);

                    ExportLogs(data, exportSetting.exportFile);
                }
                catch (Exception ex)
                {

                    // Any failure in filling or writing is only shown to the user; nothing is
                    // rethrown.
                    XtraMessageBoxHelper.Error(crm.GetString("ErrorExported", "Export logs error: ") + ex.Message);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }

                // This runs after the try block, so the settings are stored even when the export
                // threw.
                string exportSetting_Base64 = Convert.ToBase64String(SerializationHelper.SerializeToBytes(exportSetting));
                AppSettingHelper.SetConfigurations("PunchExportSetting", exportSetting_Base64);
            }
            else
            {
                XtraMessageBoxHelper.Error(crm.GetString("ErrorNoField", "Please select the field what to be exported"));
            }
        }

        private void SetDTControlDateFormat()
        {
            // The DateEdit pair is shown for the normal calendar and the mask edits for others;
            // both use the global date format.
            dtFrom.Visible = GlobaVaribles.CalendType == CalendarType.Normal;
            dtFrom.Properties.DisplayFormat.FormatString = GlobaVaribles.DateFormatStr;
            dtFrom.Properties.EditFormat.FormatString = GlobaVaribles.DateFormatStr;
            dtFrom.Properties.EditMask = GlobaVaribles.DateFormatStr;
            dtTo.Visible = GlobaVaribles.CalendType == CalendarType.Normal;
            dtTo.Properties.DisplayFormat.FormatString = GlobaVaribles.DateFormatStr;
            dtTo.Properties.EditFormat.FormatString = GlobaVaribles.DateFormatStr;
            dtTo.Properties.EditMask = GlobaVaribles.DateFormatStr;

            this.dateMaskEditFrom.Visible = GlobaVaribles.CalendType != CalendarType.Normal;
            this.dateMaskEditFrom.DateFormatStr = GlobaVaribles.DateFormatStr;
            // The mask edits start at the current time instead of the designer's far-future value.
            this.dateMaskEditFrom.DT = DateTime.Now;
            dateMaskEditTo.Visible = GlobaVaribles.CalendType != CalendarType.Normal;
            this.dateMaskEditTo.DateFormatStr = GlobaVaribles.DateFormatStr;
            this.dateMaskEditTo.DT = DateTime.Now;
        }


        private void ExportLogsInCustomFormatForm_Load(object sender, EventArgs e)
        {
            // The separator items are refilled with localized text before InitExportDataField sets
            // SelectedIndex, so the stored index picks the matching entry.
            this.FormCaption = crm.GetString("ExportLogsInCustomFormatFormCaption", "");
            SetDTControlDateFormat();
            

            dtFrom.DateTime = ReportDateTimeFormat.convertToWDSDateTime( DateTime.Now);
            dtTo.DateTime = ReportDateTimeFormat.convertToWDSDateTime( DateTime.Now);
            cmbSeparator.Properties.Items.Clear();
            cmbSeparator.Properties.Items.Add(crm.GetString("FieldSeparatorType1", "none"));
            cmbSeparator.Properties.Items.Add(crm.GetString("FieldSeparatorType2", "Comma"));
            cmbSeparator.Properties.Items.Add(crm.GetString("FieldSeparatorType3", "Space"));
            cmbSeparator.Properties.Items.Add(crm.GetString("FieldSeparatorType4", "Tab"));

            ExportSetting exportSetting = GetPunchExportSetting();
            InitExportDataField(exportSetting);

        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            // Only a confirmed choice replaces the path; the text box is read-only, so the dialog
            // is the only way to set it here.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                edtFilePath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Returns null when nothing is stored or when decoding, deserializing or casting fails,
        /// since every exception is swallowed.
        /// </summary>
        private ExportSetting GetPunchExportSetting()
        {
            ExportSetting exSetting = null;
            try
            {
                string exportSetting_Base64 = AppSettingHelper.GetAppSetElement("PunchExportSetting");

                if (!string.IsNullOrEmpty(exportSetting_Base64))
                {
                    exSetting = SerializationHelper.DeserializeFromBytes(Convert.FromBase64String(exportSetting_Base64)) as ExportSetting;
                }
            }
            catch
            {
            }
            return exSetting;
        }

        /// <summary>
        /// When the setting is null, the file options keep their designer defaults and every slot
        /// is reset by Init.
        /// </summary>
        private void InitExportDataField(ExportSetting exportSetting)
        {
            string dataFieldTextFmt = crm.GetString("lblDataField", "");
            if (exportSetting != null && exportSetting.exportFile != null)
            {
                cmbFilenameFormat.Text = exportSetting.exportFile.fileNameFormat;
                cmbExtension.SelectedIndex = exportSetting.exportFile.fileExtensionIndex;
                cmbSeparator.SelectedIndex = exportSetting.exportFile.filedSeparatorIndex;
                edtFilePath.Text = exportSetting.exportFile.filePath;
            }
            // Slots are met from dataFieldFormat9 down to dataFieldFormat1, so index gives each
            // one its number and its list entry (slot n gets entry n-1).
            int index = 9;
            foreach (Control c in pnlDataFieldSet.Controls)
            {
                if (c is DataFieldFormat)
                {
                    DataFieldFormat dFF = c as DataFieldFormat;
                    dFF.Init();
                    dFF.Caption = dataFieldTextFmt + index.ToString();
                    // Because blank slots were dropped when saving, saved fields come back in
                    // slots 1 to Count, one after another.
                    if (exportSetting != null && index <= exportSetting.exportFieldList.Count && index > 0)
                        dFF.TheExportField = exportSetting.exportFieldList[index - 1];

                    index--;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Controls.Add order of the nine DataFieldFormat slots and the item order of
        /// cmbSeparator and cmbExtension are relied on by GetExportField, InitExportDataField and
        /// ExportLogs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportLogsInCustomFormatForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelectFile = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.edtFilePath = new DevExpress.XtraEditors.TextEdit();
            this.lblFilePath = new DevExpress.XtraEditors.LabelControl();
            this.dtTo = new DevExpress.XtraEditors.DateEdit();
            this.lblToDate = new DevExpress.XtraEditors.LabelControl();
            this.dtFrom = new DevExpress.XtraEditors.DateEdit();
            this.lblFromDate = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnClose = new ElsaFen.UI.ControlBase.SimpleButton();
            this.btnGenerate = new ElsaFen.UI.ControlBase.SimpleButton();
            this.pnlDataFieldSet = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dataFieldFormat9 = new DataFieldFormat();
            this.dataFieldFormat8 = new DataFieldFormat();
            this.dataFieldFormat7 = new DataFieldFormat();
            this.dataFieldFormat6 = new DataFieldFormat();
            this.dataFieldFormat5 = new DataFieldFormat();
            this.dataFieldFormat4 = new DataFieldFormat();
            this.dataFieldFormat3 = new DataFieldFormat();
            this.dataFieldFormat2 = new DataFieldFormat();
            this.dataFieldFormat1 = new DataFieldFormat();
            this.cmbSeparator = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFieldSeparator = new DevExpress.XtraEditors.LabelControl();
            this.cmbExtension = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFileExtension = new DevExpress.XtraEditors.LabelControl();
            this.cmbFilenameFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFileNameFormat = new DevExpress.XtraEditors.LabelControl();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.dateMaskEditFrom = new ElsaFen.UI.ControlBase.DateMaskEdit();
            this.dateMaskEditTo = new ElsaFen.UI.ControlBase.DateMaskEdit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataFieldSet)).BeginInit();
            this.pnlDataFieldSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExtension.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFilenameFormat.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dateMaskEditTo);
            this.panel1.Controls.Add(this.dateMaskEditFrom);
            this.panel1.Controls.Add(this.btnSelectFile);
            this.panel1.Controls.Add(this.edtFilePath);
            this.panel1.Controls.Add(this.lblFilePath);
            this.panel1.Controls.Add(this.dtTo);
            this.panel1.Controls.Add(this.lblToDate);
            this.panel1.Controls.Add(this.dtFrom);
            this.panel1.Controls.Add(this.lblFromDate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(902, 50);
            this.panel1.TabIndex = 11;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Appearance.HoverImageIndex = 1;
            this.btnSelectFile.Appearance.ImageIndex = 0;
            this.btnSelectFile.Appearance.ImageList = this.imageCollection1;
            this.btnSelectFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnSelectFile.Location = new System.Drawing.Point(863, 18);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(30, 18);
            this.btnSelectFile.TabIndex = 6;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(30, 18);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "filePath_1.png");
            this.imageCollection1.Images.SetKeyName(1, "filePath_2.png");
            // 
            // edtFilePath
            // 
            this.edtFilePath.Location = new System.Drawing.Point(530, 17);
            this.edtFilePath.Name = "edtFilePath";
            this.edtFilePath.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.edtFilePath.Properties.Appearance.Options.UseBackColor = true;
            this.edtFilePath.Properties.ReadOnly = true;
            this.edtFilePath.Size = new System.Drawing.Size(363, 20);
            this.edtFilePath.TabIndex = 5;
            // 
            // lblFilePath
            // 
            this.lblFilePath.Location = new System.Drawing.Point(469, 20);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(46, 14);
            this.lblFilePath.TabIndex = 4;
            this.lblFilePath.Text = "File Path";
            // 
            // dtTo
            // 
            this.dtTo.EditValue = null;
            this.dtTo.Location = new System.Drawing.Point(312, 17);
            this.dtTo.Name = "dtTo";
            this.dtTo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.dtTo.Properties.Appearance.Options.UseBackColor = true;
            this.dtTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtTo.Size = new System.Drawing.Size(130, 20);
            this.dtTo.TabIndex = 3;
            // 
            // lblToDate
            // 
            this.lblToDate.Location = new System.Drawing.Point(250, 20);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(45, 14);
            this.lblToDate.TabIndex = 2;
            this.lblToDate.Text = "To Date";
            // 
            // dtFrom
            // 
            this.dtFrom.EditValue = null;
            this.dtFrom.Location = new System.Drawing.Point(97, 17);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.dtFrom.Properties.Appearance.Options.UseBackColor = true;
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Size = new System.Drawing.Size(130, 20);
            this.dtFrom.TabIndex = 1;
            // 
            // lblFromDate
            // 
            this.lblFromDate.Location = new System.Drawing.Point(18, 20);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(57, 14);
            this.lblFromDate.TabIndex = 0;
            this.lblFromDate.Text = "From Date";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.btnGenerate);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 464);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(902, 43);
            this.panel2.TabIndex = 13;
            // 
            // btnClose
            // 
            this.btnClose.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Appearance.Options.UseForeColor = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.Location = new System.Drawing.Point(746, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(125, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnGenerate.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnGenerate.Appearance.Options.UseBackColor = true;
            this.btnGenerate.Appearance.Options.UseForeColor = true;
            this.btnGenerate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGenerate.Location = new System.Drawing.Point(615, 6);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(125, 25);
            this.btnGenerate.TabIndex = 0;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // pnlDataFieldSet
            // 
            this.pnlDataFieldSet.Controls.Add(this.gridControl1);
            this.pnlDataFieldSet.Controls.Add(this.dataFieldFormat9);
            this.pnlDataFieldSet.Controls.Add(this.dataFieldFormat8);
            this.pnlDataFieldSet.Controls.Add(this.dataFieldFormat7);
            this.pnlDataFieldSet.Controls.Add(this.dataFieldFormat6);
            this.pnlDataFieldSet.Controls.Add(this.dataFieldFormat5);
            this.pnlDataFieldSet.Controls.Add(this.dataFieldFormat4);
            this.pnlDataFieldSet.Controls.Add(this.dataFieldFormat3);
            this.pnlDataFieldSet.Controls.Add(this.dataFieldFormat2);
            this.pnlDataFieldSet.Controls.Add(this.dataFieldFormat1);
            this.pnlDataFieldSet.Controls.Add(this.cmbSeparator);
            this.pnlDataFieldSet.Controls.Add(this.lblFieldSeparator);
            this.pnlDataFieldSet.Controls.Add(this.cmbExtension);
            this.pnlDataFieldSet.Controls.Add(this.lblFileExtension);
            this.pnlDataFieldSet.Controls.Add(this.cmbFilenameFormat);
            this.pnlDataFieldSet.Controls.Add(this.lblFileNameFormat);
            this.pnlDataFieldSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataFieldSet.Location = new System.Drawing.Point(3, 83);
            this.pnlDataFieldSet.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlDataFieldSet.LookAndFeel.UseWindowsXPTheme = true;
            this.pnlDataFieldSet.Name = "pnlDataFieldSet";
            this.pnlDataFieldSet.Size = new System.Drawing.Size(902, 381);
            this.pnlDataFieldSet.TabIndex = 12;
            // 
            // gridControl1
            // 
            this.gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl1.Location = new System.Drawing.Point(865, 186);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(31, 28);
            this.gridControl1.TabIndex = 15;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.Visible = false;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // dataFieldFormat9
            // 
            this.dataFieldFormat9.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.dataFieldFormat9.Appearance.Options.UseBackColor = true;
            this.dataFieldFormat9.Caption = "Data Field No. 1";
            this.dataFieldFormat9.Location = new System.Drawing.Point(18, 309);
            this.dataFieldFormat9.Name = "dataFieldFormat9";
            this.dataFieldFormat9.Size = new System.Drawing.Size(853, 28);
            this.dataFieldFormat9.TabIndex = 14;
            // 
            // dataFieldFormat8
            // 
            this.dataFieldFormat8.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.dataFieldFormat8.Appearance.Options.UseBackColor = true;
            this.dataFieldFormat8.Caption = "Data Field No. 1";
            this.dataFieldFormat8.Location = new System.Drawing.Point(18, 275);
            this.dataFieldFormat8.Name = "dataFieldFormat8";
            this.dataFieldFormat8.Size = new System.Drawing.Size(853, 28);
            this.dataFieldFormat8.TabIndex = 13;
            // 
            // dataFieldFormat7
            // 
            this.dataFieldFormat7.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.dataFieldFormat7.Appearance.Options.UseBackColor = true;
            this.dataFieldFormat7.Caption = "Data Field No. 1";
            this.dataFieldFormat7.Location = new System.Drawing.Point(18, 241);
            this.dataFieldFormat7.Name = "dataFieldFormat7";
            this.dataFieldFormat7.Size = new System.Drawing.Size(853, 28);
            this.dataFieldFormat7.TabIndex = 12;
            // 
            // dataFieldFormat6
            // 
            this.dataFieldFormat6.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.dataFieldFormat6.Appearance.Options.UseBackColor = true;
            this.dataFieldFormat6.Caption = "Data Field No. 1";
            this.dataFieldFormat6.Location = new System.Drawing.Point(18, 207);
            this.dataFieldFormat6.Name = "dataFieldFormat6";
            this.dataFieldFormat6.Size = new System.Drawing.Size(853, 28);
            this.dataFieldFormat6.TabIndex = 11;
            // 
            // dataFieldFormat5
            // 
            this.dataFieldFormat5.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.dataFieldFormat5.Appearance.Options.UseBackColor = true;
            this.dataFieldFormat5.Caption = "Data Field No. 1";
            this.dataFieldFormat5.Location = new System.Drawing.Point(18, 173);
            this.dataFieldFormat5.Name = "dataFieldFormat5";
            this.dataFieldFormat5.Size = new System.Drawing.Size(853, 28);
            this.dataFieldFormat5.TabIndex = 10;
            // 
            // dataFieldFormat4
            // 
            this.dataFieldFormat4.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.dataFieldFormat4.Appearance.Options.UseBackColor = true;
            this.dataFieldFormat4.Caption = "Data Field No. 1";
            this.dataFieldFormat4.Location = new System.Drawing.Point(18, 139);
            this.dataFieldFormat4.Name = "dataFieldFormat4";
            this.dataFieldFormat4.Size = new System.Drawing.Size(853, 28);
            this.dataFieldFormat4.TabIndex = 9;
            // 
            // dataFieldFormat3
            // 
            this.dataFieldFormat3.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.dataFieldFormat3.Appearance.Options.UseBackColor = true;
            this.dataFieldFormat3.Caption = "Data Field No. 1";
            this.dataFieldFormat3.Location = new System.Drawing.Point(18, 105);
            this.dataFieldFormat3.Name = "dataFieldFormat3";
            this.dataFieldFormat3.Size = new System.Drawing.Size(853, 28);
            this.dataFieldFormat3.TabIndex = 8;
            // 
            // dataFieldFormat2
            // 
            this.dataFieldFormat2.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.dataFieldFormat2.Appearance.Options.UseBackColor = true;
            this.dataFieldFormat2.Caption = "Data Field No. 1";
            this.dataFieldFormat2.Location = new System.Drawing.Point(18, 71);
            this.dataFieldFormat2.Name = "dataFieldFormat2";
            this.dataFieldFormat2.Size = new System.Drawing.Size(853, 28);
            this.dataFieldFormat2.TabIndex = 7;
            // 
            // dataFieldFormat1
            // 
            this.dataFieldFormat1.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.dataFieldFormat1.Appearance.Options.UseBackColor = true;
            this.dataFieldFormat1.Caption = "Data Field No. 1";
            this.dataFieldFormat1.Location = new System.Drawing.Point(18, 37);
            this.dataFieldFormat1.Name = "dataFieldFormat1";
            this.dataFieldFormat1.Size = new System.Drawing.Size(853, 28);
            this.dataFieldFormat1.TabIndex = 6;
            // 
            // cmbSeparator
            // 
            this.cmbSeparator.EditValue = "Tab";
            this.cmbSeparator.Location = new System.Drawing.Point(728, 11);
            this.cmbSeparator.Name = "cmbSeparator";
            this.cmbSeparator.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.cmbSeparator.Properties.Appearance.Options.UseBackColor = true;
            this.cmbSeparator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSeparator.Properties.Items.AddRange(new object[] {
            "none",
            "Comma",
            "Space",
            "Tab"});
            this.cmbSeparator.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbSeparator.Size = new System.Drawing.Size(100, 20);
            this.cmbSeparator.TabIndex = 5;
            // 
            // lblFieldSeparator
            // 
            this.lblFieldSeparator.Location = new System.Drawing.Point(629, 14);
            this.lblFieldSeparator.Name = "lblFieldSeparator";
            this.lblFieldSeparator.Size = new System.Drawing.Size(81, 14);
            this.lblFieldSeparator.TabIndex = 4;
            this.lblFieldSeparator.Text = "Field Separator";
            // 
            // cmbExtension
            // 
            this.cmbExtension.EditValue = "txt";
            this.cmbExtension.Location = new System.Drawing.Point(427, 11);
            this.cmbExtension.Name = "cmbExtension";
            this.cmbExtension.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.cmbExtension.Properties.Appearance.Options.UseBackColor = true;
            this.cmbExtension.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExtension.Properties.Items.AddRange(new object[] {
            "txt",
            "csv",
            "dat",
            "pdf",
            "xlsx"});
            this.cmbExtension.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbExtension.Size = new System.Drawing.Size(149, 20);
            this.cmbExtension.TabIndex = 3;
            // 
            // lblFileExtension
            // 
            this.lblFileExtension.Location = new System.Drawing.Point(330, 14);
            this.lblFileExtension.Name = "lblFileExtension";
            this.lblFileExtension.Size = new System.Drawing.Size(74, 14);
            this.lblFileExtension.TabIndex = 2;
            this.lblFileExtension.Text = "File Extension";
            // 
            // cmbFilenameFormat
            // 
            this.cmbFilenameFormat.EditValue = "dd-MM-yyyy";
            this.cmbFilenameFormat.Location = new System.Drawing.Point(137, 11);
            this.cmbFilenameFormat.Name = "cmbFilenameFormat";
            this.cmbFilenameFormat.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.cmbFilenameFormat.Properties.Appearance.Options.UseBackColor = true;
            this.cmbFilenameFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFilenameFormat.Properties.Items.AddRange(new object[] {
            "dd-MM-yyyy",
            "dd-MM-yy",
            "MM-dd-yyyy",
            "MM-dd-yy",
            "yyyyMMdd",
            "dd-MMM-yyyy",
            "dd-MMM-yy",
            "MMM-dd-yyyy",
            "MMM-dd-yy",
            "dd MMM yyyy",
            "MMM dd yyyy",
            "yyyy MMM dd"});
            this.cmbFilenameFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbFilenameFormat.Size = new System.Drawing.Size(135, 20);
            this.cmbFilenameFormat.TabIndex = 1;
            // 
            // lblFileNameFormat
            // 
            this.lblFileNameFormat.Location = new System.Drawing.Point(22, 14);
            this.lblFileNameFormat.Name = "lblFileNameFormat";
            this.lblFileNameFormat.Size = new System.Drawing.Size(94, 14);
            this.lblFileNameFormat.TabIndex = 0;
            this.lblFileNameFormat.Text = "File Name Format";
            // 
            // dateMaskEditFrom
            // 
            this.dateMaskEditFrom.DateFormatStr = "yyyy-MM-dd";
            this.dateMaskEditFrom.DT = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dateMaskEditFrom.Location = new System.Drawing.Point(97, 15);
            this.dateMaskEditFrom.MaskStr = "0000-00-00";
            this.dateMaskEditFrom.Name = "dateMaskEditFrom";
            this.dateMaskEditFrom.Size = new System.Drawing.Size(130, 22);
            this.dateMaskEditFrom.TabIndex = 7;
            // 
            // dateMaskEditTo
            // 
            this.dateMaskEditTo.DateFormatStr = "yyyy-MM-dd";
            this.dateMaskEditTo.DT = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dateMaskEditTo.Location = new System.Drawing.Point(312, 15);
            this.dateMaskEditTo.MaskStr = "0000-00-00";
            this.dateMaskEditTo.Name = "dateMaskEditTo";
            this.dateMaskEditTo.Size = new System.Drawing.Size(130, 22);
            this.dateMaskEditTo.TabIndex = 8;
            // 
            // ExportLogsInCustomFormatForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(908, 510);
            this.Controls.Add(this.pnlDataFieldSet);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ExportLogsInCustomFormatForm";
            this.Text = "ExportLogsInCustomFormatForm";
            this.Load += new System.EventHandler(this.ExportLogsInCustomFormatForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.pnlDataFieldSet, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataFieldSet)).EndInit();
            this.pnlDataFieldSet.ResumeLayout(false);
            this.pnlDataFieldSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExtension.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFilenameFormat.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;   
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.PanelControl pnlDataFieldSet;
        private DevExpress.XtraEditors.LabelControl lblFromDate;
        private DevExpress.XtraEditors.LabelControl lblToDate;
        private DevExpress.XtraEditors.DateEdit dtFrom;
        private DevExpress.XtraEditors.LabelControl lblFilePath;
        private DevExpress.XtraEditors.DateEdit dtTo;
        private DevExpress.XtraEditors.TextEdit edtFilePath;
        private DevExpress.XtraEditors.LabelControl btnSelectFile;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private ElsaFen.UI.ControlBase.SimpleButton btnClose;
        private ElsaFen.UI.ControlBase.SimpleButton btnGenerate;
        private DevExpress.XtraEditors.LabelControl lblFieldSeparator;
        private DevExpress.XtraEditors.ComboBoxEdit cmbExtension;
        private DevExpress.XtraEditors.LabelControl lblFileExtension;
        private DevExpress.XtraEditors.ComboBoxEdit cmbFilenameFormat;
        private DevExpress.XtraEditors.LabelControl lblFileNameFormat;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSeparator;
        /// <summary>
        /// The nine field slots; their order inside pnlDataFieldSet, not their names, decides
        /// export order.
        /// </summary>
        private DataFieldFormat dataFieldFormat9;
        private DataFieldFormat dataFieldFormat8;
        private DataFieldFormat dataFieldFormat7;
        private DataFieldFormat dataFieldFormat6;
        private DataFieldFormat dataFieldFormat5;
        private DataFieldFormat dataFieldFormat4;
        private DataFieldFormat dataFieldFormat3;
        private DataFieldFormat dataFieldFormat2;
        private DataFieldFormat dataFieldFormat1;
        /// <summary>
        /// Kept hidden with headers off; used only to write PDF and XLSX files.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// Shown instead of dtFrom and dtTo when the calendar type is not Normal.
        /// </summary>
        private ElsaFen.UI.ControlBase.DateMaskEdit dateMaskEditTo;
        private ElsaFen.UI.ControlBase.DateMaskEdit dateMaskEditFrom;
    }
}
