/*
 * Presents one row of an export layout: the user picks a data field, and a matching options panel
 * lets them set its width, date format, direction symbols or reserved text. Init fills the three
 * combo lists. Choosing a field then fires cmbFields_SelectedIndexChanged, which shows one of four
 * panels stacked at the same spot and resets its defaults. TheExportField reads the on-screen
 * choices into a new ExportField and writes a stored one back. The field positions 0 to 7 set by
 * LoadFields are hard-coded in all three switch statements, so the list order and the case labels
 * must change together.
 */
using System;
using System.Windows.Forms;
using Framework.Global.Enviroment;
using ElsaFen.UI.ControlBase;
using crm = Framework.Language.ResourcesManagement;

namespace ElsaFen.MC.UI.Report
{
    public partial class DataFieldFormat : ModuleBase
    {
        public DataFieldFormat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shown as the row's label; the designer default is the first data field's text.
        /// </summary>
        public string Caption
        {
            get { return lblDataField.Text; }
            set { lblDataField.Text = value; }
        }

        /// <summary>
        /// Must run before TheExportField is used, since reading it casts the selected cmbFields
        /// item and writing it selects indexes that only exist once the lists are filled;
        /// LoadFields selects index 0 and so leaves the row showing the none layout.
        /// </summary>
        public void Init()
        {
            LoadFields();
            LoadNoOfChar();
            LoadDatetimeFormat();
        }
        #region TheExportField (ExportField)

        /// <summary>
        /// Not backed by a field: every get builds a fresh ExportField from the controls and every
        /// set pushes values into them.
        /// </summary>
        public ExportField TheExportField
        {
            get
            {
                return GetExportField();
            }
            set
            {
                SetExportField(value);
            }
        }

        private ExportField GetExportField()
        {
            // All three combo indexes are saved whatever field is chosen, so SetExportField can
            // restore every control, not just the active panel.
            ExportField field = new ExportField();
            field.fieldIndex = cmbFields.SelectedIndex;
            field.fieldCharIndex = cmbFieldChar.SelectedIndex;
            field.datetimeFormatIndex = cmbDatetimeFormat.SelectedIndex;
            switch (cmbFields.SelectedIndex)
            {
                case 0:     // none
                    field.fieldname = string.Empty;
                    break;

                case 1:     // terminal_no
                case 2:     // terminal_name
                case 3:     // emp_pin
                case 4:     // wc_code
                    // Value holds the column name from LoadFields, and format gets the chosen
                    // character count as text, for example "8" when the ninth item of cmbFieldChar
                    // is selected.
                    field.fieldname = (((ComboxData)cmbFields.SelectedItem).Value);
                    field.format = cmbFieldChar.Text;// char index
                    break;

                case 5:     // punch_time
                    field.fieldname = (((ComboxData)cmbFields.SelectedItem).Value);
                    // format is the pattern text itself, such as "yyyyMMdd HHmmss", not its index.
                    field.format = cmbDatetimeFormat.Text;
                    break;

                case 6:     // workstate
                    field.fieldname = (((ComboxData)cmbFields.SelectedItem).Value);
                    // This case leaves format unset; only the two symbol boxes are copied.
                    field.inSymbol = edtInSymbol.Text;
                    field.outSymbol = edtOutSymbol.Text;
                    break;

                case 7:     // reserved_field
                    field.fieldname = (((ComboxData)cmbFields.SelectedItem).Value);
                    // The reserved text is free input from the edit box and is not checked here.
                    field.format = edtNoOfChar.Text;
                    break;
            }
            // With nothing selected (index -1) no case matches, so only the indexes and this
            // caption are set.
            field.caption = cmbFields.Text;
            return field;
        }

        private void SetExportField(ExportField exportField)
        {
            if (exportField == null)
                return;
            // The field index must go first: when it changes, cmbFields_SelectedIndexChanged runs
            // and resets the panel controls to defaults, and the lines after it then overwrite
            // those defaults with the stored values.
            cmbFields.SelectedIndex = exportField.fieldIndex;
            cmbFieldChar.SelectedIndex = exportField.fieldCharIndex;
            cmbDatetimeFormat.SelectedIndex = exportField.datetimeFormatIndex;
            edtInSymbol.Text = exportField.inSymbol;
            edtOutSymbol.Text = exportField.outSymbol;
            // Only field 7 keeps free text in format; for other fields format holds a count or a
            // date pattern, which the combos already restore by index.
            if (exportField.fieldIndex == 7)
            {
                edtNoOfChar.Text = exportField.format;
            }
        }

        #endregion

        private void LoadFields()
        {
            // Clearing first keeps a repeat call from duplicating entries. Each item pairs a
            // caption from crm.GetString with the column name kept in Value, and an item's
            // position is the index the switch statements test.
            cmbFields.Properties.Items.Clear();
            cmbFields.Properties.Items.Add(new ComboxData { Text = crm.GetString("HintNone", "none"), Value = string.Empty });
            cmbFields.Properties.Items.Add(new ComboxData { Text = crm.GetString("terminal_no", "Device ID"), Value = "terminal_no" });
            cmbFields.Properties.Items.Add(new ComboxData { Text = crm.GetString("terminal_name", "Device Name"), Value = "terminal_name" });
            cmbFields.Properties.Items.Add(new ComboxData { Text = crm.GetString("emp_pin", "Employee Code"), Value = "emp_pin" });
            cmbFields.Properties.Items.Add(new ComboxData { Text = crm.GetString("workcode", "Work Code"), Value = "wc_code" });
            cmbFields.Properties.Items.Add(new ComboxData { Text = crm.GetString("punch_time", "Punch Datetime"), Value = "punch_time" });
            cmbFields.Properties.Items.Add(new ComboxData { Text = crm.GetString("workstate", "Direction"), Value = "workstate" });
            cmbFields.Properties.Items.Add(new ComboxData { Text = crm.GetString("reserved_field", "Reserved Field"), Value = "reserved_field" });
            cmbFields.SelectedIndex = 0;
        }

        private void LoadNoOfChar()
        {
            // Adds the integers 0 to 15, so an item's index equals its count; index 8 shows as
            // "8", the text GetExportField saves as format.
            for (int i = 0; i <= 15; i++)
            {
                cmbFieldChar.Properties.Items.Add(i);
            }
            cmbFieldChar.SelectedIndex = 0;
        }

        private void LoadDatetimeFormat()
        {
            // The saved datetimeFormatIndex points into this list, so inserting or reordering
            // patterns shifts what stored fields restore; each entry is a .NET custom date-time
            // pattern that is also saved as text in format.
            cmbDatetimeFormat.Properties.Items.Add("dd-MMM-yyyy HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("dd-MMM-yyyy HH:mm:ss");
            cmbDatetimeFormat.Properties.Items.Add("ddMMMyyyy HHmm");
            cmbDatetimeFormat.Properties.Items.Add("ddMMMyyyy HHmmss");

            cmbDatetimeFormat.Properties.Items.Add("dd-MM-yyyy HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("dd-MM-yyyy HH:mm:ss");
            cmbDatetimeFormat.Properties.Items.Add("dd/MM/yyyy HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("dd/MM/yyyy HH:mm:ss");

            cmbDatetimeFormat.Properties.Items.Add("dd-MMM-yy HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("dd-MMM-yy HH:mm:ss");
            cmbDatetimeFormat.Properties.Items.Add("ddMMMyy HHmm");
            cmbDatetimeFormat.Properties.Items.Add("ddMMMyy HHmmss");

            cmbDatetimeFormat.Properties.Items.Add("dd-MM-yy HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("dd-MM-yy HH:mm:ss");
            cmbDatetimeFormat.Properties.Items.Add("dd/MM/yy HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("dd/MM/yy HH:mm:ss");

            cmbDatetimeFormat.Properties.Items.Add("MMM-dd-yyyy HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("MMM-dd-yyyy HH:mm:ss");
            cmbDatetimeFormat.Properties.Items.Add("MMMddyyyy HHmm");
            cmbDatetimeFormat.Properties.Items.Add("MMMddyyyy HHmmss");

            cmbDatetimeFormat.Properties.Items.Add("MMM-dd-yy HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("MMM-dd-yy HH:mm:ss");
            cmbDatetimeFormat.Properties.Items.Add("MMMddyy HHmm");
            cmbDatetimeFormat.Properties.Items.Add("MMMddyy HHmmss");

            cmbDatetimeFormat.Properties.Items.Add("MM-dd-yyyy HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("MM-dd-yyyy HH:mm:ss");

            cmbDatetimeFormat.Properties.Items.Add("MMddyy HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("MMddyy HH:mm:ss");
            cmbDatetimeFormat.Properties.Items.Add("MM-dd-yy HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("MM-dd-yy HH:mm:ss");

            cmbDatetimeFormat.Properties.Items.Add("yyyyMMdd HHmm");
            cmbDatetimeFormat.Properties.Items.Add("yyyyMMdd HHmmss");
            cmbDatetimeFormat.Properties.Items.Add("yyyy-MM-dd HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("yyyy-MM-dd HH:mm:ss");
            cmbDatetimeFormat.Properties.Items.Add("yyyy/MM/dd HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("yyyy/MM/dd HH:mm:ss");
            cmbDatetimeFormat.Properties.Items.Add("yyyy-MMM-dd HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("yyyy-MMM-dd HH:mm:ss");
            cmbDatetimeFormat.Properties.Items.Add("yyyy-dd-MMM HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("yyyy-dd-MMM HH:mm:ss");

            cmbDatetimeFormat.Properties.Items.Add("yyMMdd HHmm");
            cmbDatetimeFormat.Properties.Items.Add("yyMMdd HHmmss");
            cmbDatetimeFormat.Properties.Items.Add("yy-MM-dd HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("yy-MM-dd HH:mm:ss");
            cmbDatetimeFormat.Properties.Items.Add("yy/MM/dd HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("yy/MM/dd HH:mm:ss");

            cmbDatetimeFormat.Properties.Items.Add("yy-MMM-dd HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("yy-MMM-dd HH:mm:ss");
            cmbDatetimeFormat.Properties.Items.Add("yy-dd-MMM HH:mm");
            cmbDatetimeFormat.Properties.Items.Add("yy-dd-MMM HH:mm:ss");
            // Starts on the first pattern, the same default cmbFields_SelectedIndexChanged
            // restores for punch_time.
            cmbDatetimeFormat.SelectedIndex = 0;
        }

        private void DataFieldFormat_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// All four option panels sit at the same spot, so each case shows one and hides the other
        /// three; the chosen panel's control is also reset to its default.
        /// </summary>
        private void cmbFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbFields.SelectedIndex)
            {
                case 0:     // none
                    // The none choice shows the reserved-field panel with an empty box.
                    pnlReservedField.Visible = true;
                    edtNoOfChar.Text = string.Empty;
                    pnlFieldChar.Visible = false;
                    pnlDateTime.Visible = false;
                    pnlState.Visible = false;
                    break;

                case 1:     // terminal_no
                case 2:     // terminal_name
                case 3:     // emp_pin
                case 4:     // wc_code
                    pnlFieldChar.Visible = true;
                    cmbFieldChar.SelectedIndex = 0;   // char index
                    pnlReservedField.Visible = false;
                    pnlDateTime.Visible = false;
                    pnlState.Visible = false;
                    break;

                case 5:     // punch_time
                    pnlDateTime.Visible = true;
                    cmbDatetimeFormat.SelectedIndex = 0;
                    pnlReservedField.Visible = false;
                    pnlFieldChar.Visible = false;
                    pnlState.Visible = false;
                    break;

                case 6:     // workstate
                    pnlState.Visible = true;
                    // Default symbols for a newly chosen workstate field.
                    edtInSymbol.Text = "0";
                    edtOutSymbol.Text = "1";
                    pnlDateTime.Visible = false;
                    pnlReservedField.Visible = false;
                    pnlFieldChar.Visible = false;
                    break;

                case 7:     // reserved_field
                    pnlReservedField.Visible = true;
                    edtNoOfChar.Text = string.Empty;
                    pnlDateTime.Visible = false;
                    pnlFieldChar.Visible = false;
                    pnlState.Visible = false;
                    break;
            }
        }
    }
}
