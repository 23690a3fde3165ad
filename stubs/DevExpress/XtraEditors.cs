// Stand-in for DevExpress's editors (DevExpress.XtraEditors and its Controls, Mask, Repository, DXErrorProvider namespaces), written for this project.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, HotFlat, UltraFlat, Office2003 }
    public enum ButtonPredefines { Combo }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum EditValueChangedFiringMode { Default }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton> { }

    public class RadioGroupItem
    {
        string description;
        internal event Action Changed;
        public RadioGroupItem(object value, string description) { Value = value; this.description = description; }
        public object Value { get; set; }
        public string Description { get { return description; } set { description = value; if (Changed != null) Changed(); } }
    }

    public class RadioGroupItemCollection
    {
        readonly List<RadioGroupItem> items = new List<RadioGroupItem>();
        internal event Action Changed;
        public RadioGroupItem this[int index] { get { return items[index]; } }
        public int Count { get { return items.Count; } }

        public void AddRange(RadioGroupItem[] newItems)
        {
            foreach (var item in newItems) item.Changed += () => { if (Changed != null) Changed(); };
            items.AddRange(newItems);
            if (Changed != null) Changed();
        }
    }

    public class ItemCheckingEventArgs : CancelEventArgs
    {
        public ItemCheckingEventArgs(int index, CheckState newValue, CheckState oldValue) { Index = index; NewValue = newValue; OldValue = oldValue; }
        public int Index { get; }
        public CheckState NewValue { get; set; }
        public CheckState OldValue { get; }
    }

    public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }

    public class MaskProperties
    {
        string editMask = "";
        internal event Action Changed;
        public string EditMask { get { return editMask; } set { editMask = value ?? ""; if (Changed != null) Changed(); } }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView { Default, Vista }

    /// <summary>
    /// An editor's settings. An editor owns its item, and the settings that WinForms has go straight onto the
    /// editor's control; an item in a grid's RepositoryItems has no owner and only keeps them.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        Control owner;
        BorderStyles borderStyle;
        bool allowFocused = true, readOnly;
        AccessibleRole accessibleRole;

        public RepositoryItem() { Appearance = new AppearanceObject(); }

        internal Control Owner
        {
            get { return owner; }
            set { owner = value; Appearance = new AppearanceObject(value); }
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public DefaultBoolean AllowNullInput { get; set; }
        public string NullText { get; set; }

        public BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                bool none = value == BorderStyles.NoBorder;
                if (owner is TextBoxBase) ((TextBoxBase)owner).BorderStyle = none ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
                else if (owner is PictureBox) ((PictureBox)owner).BorderStyle = none ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
                else if (owner is Panel) ((Panel)owner).BorderStyle = none ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public bool AllowFocused
        {
            get { return allowFocused; }
            set { allowFocused = value; if (owner != null) owner.TabStop = value; }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; if (owner is TextBoxBase) ((TextBoxBase)owner).ReadOnly = value; }
        }

        public AccessibleRole AccessibleRole
        {
            get { return accessibleRole; }
            set { accessibleRole = value; if (owner != null) owner.AccessibleRole = value; }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so every setting takes effect the moment
        /// it is set. In DevExpress they hold back updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        char passwordChar;
        bool useSystemPasswordChar;
        TextEditStyles textEditStyle;

        /// <summary>Raised when the mask or a format changes, for editors that show by format.</summary>
        internal event Action FormatChanged;

        public RepositoryItemTextEdit()
        {
            Mask.Changed += RaiseFormatChanged;
            DisplayFormat.Changed += RaiseFormatChanged;
        }

        void RaiseFormatChanged() { if (FormatChanged != null) FormatChanged(); }

        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        /// <summary>
        /// NullValuePrompt is only stored here. DevExpress shows it as grey prompt text while the
        /// editor is empty.
        /// </summary>
        public string NullValuePrompt { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; } }

        public int MaxLength
        {
            get { return maxLength; }
            set
            {
                maxLength = value;
                if (Owner is TextBoxBase) ((TextBoxBase)Owner).MaxLength = value;
                else if (Owner is ComboBox) ((ComboBox)Owner).MaxLength = value;
            }
        }

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; if (Owner is TextBox) ((TextBox)Owner).PasswordChar = value; }
        }

        public bool UseSystemPasswordChar
        {
            get { return useSystemPasswordChar; }
            set { useSystemPasswordChar = value; if (Owner is TextBox) ((TextBox)Owner).UseSystemPasswordChar = value; }
        }

        /// <summary>A combo box whose text can't be typed in becomes a drop-down list.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                if (Owner is ComboBox) ((ComboBox)Owner).DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                else if (Owner is TextBoxBase) ((TextBoxBase)Owner).ReadOnly = value != TextEditStyles.Standard;
            }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        /// <summary>
        /// The drop-down settings need an owning ComboBoxEdit. On an unowned item, Items,
        /// DropDownRows and DropDownItemHeight throw NullReferenceException. A DevExpress item
        /// keeps its own list and settings, even in a grid's RepositoryItems.
        /// </summary>
        ComboBox Combo { get { return (ComboBox)Owner; } }
        public ComboBox.ObjectCollection Items { get { return Combo.Items; } }
        public int DropDownRows { get { return Combo.MaxDropDownItems; } set { Combo.MaxDropDownItems = Math.Max(1, value); } }
        public int DropDownItemHeight { get { return Combo.ItemHeight; } set { if (value > 0) Combo.ItemHeight = value; } }
        public Size PopupFormSize { get; set; }
        public bool AllowMouseWheel { get; set; } = true;
    }

    public class RepositoryItemDateEdit : RepositoryItemTextEdit
    {
        public RepositoryItemTextEdit CalendarTimeProperties { get; } = new RepositoryItemTextEdit();
        public CalendarView CalendarView { get; set; }
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemTextEdit
    {
        decimal maxValue;
        NumericUpDown Spin { get { return (NumericUpDown)Owner; } }
        /// <summary>0 means no upper limit.</summary>
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; if (value != 0) Spin.Maximum = value; } }
        public decimal Increment { get { return Spin.Increment; } set { Spin.Increment = value; } }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit { }

    public class RepositoryItemSearchControl : RepositoryItemTextEdit
    {
        public bool ShowMRUButton { get; set; }
        public bool ShowSearchButton { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get { return Owner != null ? Owner.Text : caption; } set { caption = value; if (Owner != null) Owner.Text = value; } }
        string caption;
        public object ValueUnchecked { get; set; } = false;
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        /// <summary>
        /// ShowMenu is only stored; this stub has no context menu. DevExpress's PictureEdit shows a
        /// menu for cut, copy, paste, load and save while this is true.
        /// </summary>
        public bool ShowMenu { get; set; } = true;
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Maximum { get { return ((ProgressBar)Owner).Maximum; } set { ((ProgressBar)Owner).Maximum = value; } }
        /// <summary>
        /// ShowTitle, StartColor and EndColor are only stored, so the bar is drawn by WinForms with
        /// no percentage text. DevExpress draws the title on the bar when ShowTitle is set.
        /// </summary>
        public bool ShowTitle { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get { return columns; } set { columns = value; if (Owner != null) Owner.PerformLayout(); } }
    }

    public class ClearButton : EditorButton { }
    public class MRUButton : EditorButton { }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None }
    public enum HighlightStyle { Default, Skinned }
    public enum SplitPanelVisibility { Both, Panel1 }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance = new AppearanceObject(this); }
        public AppearanceObject Appearance { get; }
    }

    public class XtraForm : Form
    {
        public XtraForm() { Appearance = new AppearanceObject(this); }
        public AppearanceObject Appearance { get; }
    }

    /// <summary>
    /// This shows the standard Windows message box instead of DevExpress's skinned one, so the box
    /// does not follow the application's look and feel.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl() { Appearance = new AppearanceObject(this); AutoSize = true; }
        public AppearanceObject Appearance { get; }
        public object HtmlImages { get; set; }
        public string ToolTip { get; set; }
        /// <summary>Sized to its text unless set to None.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }
    }

    public class SimpleButton : Button
    {
        /// <summary>Painted as a button whatever its parent's colour, as a skin would.</summary>
        public SimpleButton() { Appearance = new AppearanceObject(this); BackColor = SystemColors.Control; UseVisualStyleBackColor = true; }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles ButtonStyle { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;
        public PanelControl() { Appearance = new AppearanceObject(this); base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { Appearance = new AppearanceObject(this); AutoScroll = true; }
        public AppearanceObject Appearance { get; }
    }

    /// <summary>One side of a SplitContainerControl.</summary>
    public class SplitGroupPanel
    {
        readonly SplitterPanel panel;
        internal SplitGroupPanel(SplitterPanel panel) { this.panel = panel; }
        public Control.ControlCollection Controls { get { return panel.Controls; } }
        public string Text { get { return panel.Text; } set { panel.Text = value; } }
        public int MinSize { get; set; }
    }

    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        int position = -1;

        public SplitContainerControl()
        {
            Appearance = new AppearanceObject(this);
            FixedPanel = FixedPanel.Panel1;
            Panel1 = new SplitGroupPanel(base.Panel1);
            Panel2 = new SplitGroupPanel(base.Panel2);
        }

        public AppearanceObject Appearance { get; }
        public new SplitGroupPanel Panel1 { get; }
        public new SplitGroupPanel Panel2 { get; }
        public SplitPanelVisibility PanelVisibility { get { return Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both; } set { Panel2Collapsed = value == SplitPanelVisibility.Panel1; } }

        /// <summary>Width of the first panel; kept until the control is wide enough to take it.</summary>
        public int SplitterPosition
        {
            get { return position < 0 ? SplitterDistance : position; }
            set { position = value; ApplyPosition(); }
        }

        void ApplyPosition()
        {
            if (position < 0 || position > Width - Panel2MinSize - SplitterWidth) return;
            SplitterDistance = position;
            position = -1;
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ApplyPosition(); }
        public new void BeginInit() { }
        public new void EndInit() { ApplyPosition(); }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit(); Properties.Owner = this; }
        public RepositoryItemTextEdit Properties { get; }
        public object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }
        public event EventHandler EditValueChanged;
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (EditValueChanged != null) EditValueChanged(this, e); }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; }
        public bool UseOptimizedRendering { get; set; }
    }

    public class SearchControl : TextBox
    {
        public SearchControl() { Properties = new RepositoryItemSearchControl(); Properties.Owner = this; }
        public RepositoryItemSearchControl Properties { get; }
        public object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(); Properties.Owner = this; }
        public RepositoryItemComboBox Properties { get; }

        /// <summary>An index outside the items clears the selection instead of throwing.</summary>
        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { base.SelectedIndex = value >= 0 && value < Items.Count ? value : -1; }
        }

        /// <summary>An item that isn't in the list leaves the selection as it is (as on .NET; Mono would clear it).</summary>
        public new object SelectedItem
        {
            get { return base.SelectedItem; }
            set
            {
                int index = value == null ? -1 : Items.IndexOf(value);
                if (value == null || index >= 0) SelectedIndex = index;
            }
        }

        /// <summary>The selected item, or the text where no item matches.</summary>
        public object EditValue
        {
            get { return SelectedItem ?? Text; }
            set
            {
                int index = value == null ? -1 : Items.IndexOf(value);
                SelectedIndex = index;
                if (index < 0) Text = Convert.ToString(value);
            }
        }
    }

    /// <summary>
    /// A date picker whose value may be empty (EditValue null, Text ""), shown in the display format or the
    /// mask (one-letter masks are the culture's standard patterns).
    /// </summary>
    public class DateEdit : DateTimePicker
    {
        bool empty;

        public DateEdit()
        {
            Properties = new RepositoryItemDateEdit();
            Properties.Owner = this;
            Properties.FormatChanged += ApplyFormat;
            ApplyFormat();
        }

        public RepositoryItemDateEdit Properties { get; }
        public event EventHandler EditValueChanged;

        protected virtual string DefaultPattern { get { return "d"; } }

        string Pattern
        {
            get
            {
                string format = Properties.DisplayFormat.FormatString;
                if (format.Length == 0) format = Properties.Mask.EditMask;
                if (format.Length == 0) format = DefaultPattern;
                return FormatInfo.DatePattern(format);
            }
        }

        void ApplyFormat()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = empty ? " " : Pattern;
        }

        public object EditValue
        {
            get { return empty ? null : (object)Value; }
            set
            {
                string text = value as string;
                if (value == null || value == DBNull.Value || text == "")
                {
                    empty = true;
                    ApplyFormat();
                    if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
                    return;
                }
                System.DateTime date = value is System.DateTime ? (System.DateTime)value : System.DateTime.Parse(text ?? Convert.ToString(value));
                // DateTime.MinValue is the editor's null date: it shows as empty.
                if (date == System.DateTime.MinValue) { EditValue = null; return; }
                if (empty) { empty = false; ApplyFormat(); }
                Value = date;
            }
        }

        public System.DateTime DateTime
        {
            get { return empty ? System.DateTime.MinValue : Value; }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return empty ? "" : Value.ToString(Pattern); }
            set { EditValue = value; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (empty) { empty = false; ApplyFormat(); }
            base.OnValueChanged(eventargs);
            if (EditValueChanged != null) EditValueChanged(this, eventargs);
        }
    }

    public class TimeEdit : DateEdit
    {
        public TimeEdit() { ShowUpDown = true; }
        protected override string DefaultPattern { get { return "t"; } }
    }

    /// <summary>A number box with no limits unless MaxValue is set; the mask's digits give the decimal places.</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Minimum = -1000000000000m;
            Maximum = 1000000000000m;
            Properties = new RepositoryItemSpinEdit();
            Properties.Owner = this;
            Properties.FormatChanged += ApplyMask;
        }

        public RepositoryItemSpinEdit Properties { get; }

        void ApplyMask()
        {
            string mask = Properties.Mask.EditMask;
            int digits;
            if (mask.Length > 1 && int.TryParse(mask.Substring(1), out digits)) DecimalPlaces = Math.Min(digits, 10);
            else DecimalPlaces = mask == "f" || mask == "n" ? 2 : 0;
        }

        public object EditValue { get { return Value; } set { Text = Convert.ToString(value); } }

        public new string Text
        {
            get { return base.Text; }
            set
            {
                decimal number;
                if (decimal.TryParse(value, out number)) Value = Math.Max(Minimum, Math.Min(Maximum, number));
                else base.Text = value;
            }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(); Properties.Owner = this; }
        public RepositoryItemCheckEdit Properties { get; }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit() { Properties = new RepositoryItemPictureEdit(); Properties.Owner = this; }
        public RepositoryItemPictureEdit Properties { get; }
        public string ToolTip { get; set; }

        /// <summary>An Image, or the bytes of one.</summary>
        public object EditValue
        {
            get { return Image; }
            set
            {
                var bytes = value as byte[];
                Image = bytes != null && bytes.Length > 0 ? Image.FromStream(new MemoryStream(bytes)) : value as Image;
            }
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new RepositoryItemProgressBar(); Properties.Owner = this; }
        public RepositoryItemProgressBar Properties { get; }
        public bool ShowProgressInTaskBar { get; set; }
        public int Position { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
        public object EditValue { get { return Value; } set { Position = Convert.ToInt32(value); } }
    }

    /// <summary>A panel of radio buttons, one per item, laid out in Properties.Columns columns.</summary>
    public class RadioGroup : Panel
    {
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int selectedIndex = -1;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup();
            Properties.Owner = this;
            Properties.Items.Changed += Build;
        }

        public RepositoryItemRadioGroup Properties { get; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value;
            }
        }

        void Build()
        {
            if (buttons.Count == Properties.Items.Count)
            {
                for (int i = 0; i < buttons.Count; i++) buttons[i].Text = Properties.Items[i].Description;
                return;
            }
            foreach (var old in buttons) old.Dispose();
            buttons.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                var button = new RadioButton { Text = Properties.Items[i].Description, Checked = i == selectedIndex };
                int index = i;
                button.CheckedChanged += (s, e) => { if (button.Checked) selectedIndex = index; };
                buttons.Add(button);
                Controls.Add(button);
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (buttons.Count == 0) return;
            int columns = Properties.Columns > 0 ? Properties.Columns : buttons.Count;
            int rows = (buttons.Count + columns - 1) / columns;
            int width = ClientSize.Width / columns, height = ClientSize.Height / rows;
            for (int i = 0; i < buttons.Count; i++)
                buttons[i].SetBounds(i % columns * width + 2, i / columns * height, width - 2, height);
        }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public HighlightStyle HighlightedItemStyle { get; set; }
        public event ItemCheckingEventHandler ItemChecking;

        /// <summary>The item at index, or null past the last one.</summary>
        public object GetItem(int index) { return index >= 0 && index < Items.Count ? Items[index] : null; }
        public object GetItemValue(int index) { var item = GetItem(index); return item == null ? null : FilterItemOnProperty(item, ValueMember); }

        /// <summary>An index past the items is ignored, as DevExpress's list does.</summary>
        public new void SetItemCheckState(int index, CheckState value)
        {
            if (index >= 0 && index < Items.Count) base.SetItemCheckState(index, value);
        }

        public void UnCheckAll()
        {
            for (int i = 0; i < Items.Count; i++)
                if (GetItemCheckState(i) != CheckState.Unchecked) SetItemCheckState(i, CheckState.Unchecked);
        }

        /// <summary>ItemChecking sees each change first and may cancel it or change the new state.</summary>
        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (ItemChecking != null)
            {
                var e = new ItemCheckingEventArgs(ice.Index, ice.NewValue, ice.CurrentValue);
                ItemChecking(this, e);
                ice.NewValue = e.Cancel ? ice.CurrentValue : e.NewValue;
            }
            base.OnItemCheck(ice);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { Default, Critical }
    public enum ConditionOperator { None, IsNotBlank }
    public enum ValidationMode { Default, Manual }

    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : base(container) { }
        /// <summary>
        /// errorType is ignored, so every error shows the same icon. DevExpress picks a different
        /// icon for each ErrorType.
        /// </summary>
        public void SetError(Control control, string errorText, ErrorType errorType) { SetError(control, errorText); }
        public void ClearErrors() { Clear(); }
    }

    public class ConditionValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }

        internal bool IsValid(Control control)
        {
            return ConditionOperator != ConditionOperator.IsNotBlank || !string.IsNullOrWhiteSpace(control.Text);
        }
    }

    /// <summary>Checks each control against its rule on Validate and marks the failing ones.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider errors = new ErrorProvider();
        readonly Dictionary<Control, ConditionValidationRule> rules = new Dictionary<Control, ConditionValidationRule>();

        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { container.Add(this); }

        /// <summary>
        /// ValidationMode is only stored. Controls are checked only when Validate is called,
        /// whereas DevExpress can also check a control as it loses focus.
        /// </summary>
        public ValidationMode ValidationMode { get; set; }

        public void SetValidationRule(Control control, ConditionValidationRule rule)
        {
            if (rule == null) rules.Remove(control);
            else rules[control] = rule;
        }

        public void SetIconAlignment(Control control, ErrorIconAlignment alignment) { errors.SetIconAlignment(control, alignment); }
        public void RemoveControlError(Control control) { errors.SetError(control, ""); }

        public bool Validate()
        {
            bool valid = true;
            foreach (var pair in rules)
            {
                bool ok = pair.Value.IsValid(pair.Key);
                // A failing rule's ErrorType is not passed on, so every failure is marked with the
                // same icon, unlike DevExpress.
                errors.SetError(pair.Key, ok ? "" : pair.Value.ErrorText);
                valid &= ok;
            }
            return valid;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) errors.Dispose();
            base.Dispose(disposing);
        }
    }
}
