// Stand-in for DevExpress's data grid (DevExpress.XtraGrid, its Columns and Views, and DevExpress.XtraLayout), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }

    public class ViewRepositoryCollection : List<BaseView> { }
    public class RepositoryItemCollection : List<RepositoryItem> { }

    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }

    /// <summary>
    /// A DataGridView that its MainView fills from DataSource (a DataTable or any list); the view's columns
    /// become the grid's columns and each grid row carries its data item in Tag.
    /// </summary>
    public class GridControl : DataGridView, ISupportInitialize
    {
        object dataSource;
        BaseView mainView;
        bool loaded;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = SystemColors.Window;
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public event EventHandler Load;

        public new object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshDataSource(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; if (value != null) value.GridControl = this; RefreshDataSource(); }
        }

        ColumnView View { get { return mainView as ColumnView; } }

        /// <summary>Reads DataSource again into the grid.</summary>
        public void RefreshDataSource() { if (View != null) View.Fill(); }

        public void BeginInit() { }
        public void EndInit() { RefreshDataSource(); }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (loaded) return;
            loaded = true;
            if (Load != null) Load(this, EventArgs.Empty);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (View != null && e.RowIndex >= 0 && e.ColumnIndex >= 0) View.FormatCell(e);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (View != null && e.RowIndex >= 0 && e.ColumnIndex >= 0) View.StoreCell(e.RowIndex, e.ColumnIndex);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (View != null) View.RaiseSelectionChanged();
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            var grid = mainView as DevExpress.XtraGrid.Views.Grid.GridView;
            if (grid != null && e.RowIndex >= 0 && e.ColumnIndex >= 0) grid.RaiseRowCellClick(e.RowIndex, Columns[e.ColumnIndex].Tag as GridColumn);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>A column of a view: the data field it shows, its caption and its place.</summary>
    public class GridColumn
    {
        string caption, fieldName = "";
        bool visible;
        int visibleIndex = -1;

        internal ColumnView View { get; set; }

        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value; if (View != null) View.CaptionChanged(this); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; } }
        public int Width { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public UnboundColumnType UnboundType { get; set; }
        /// <summary>
        /// ColumnEdit, AppearanceHeader and AppearanceCell are stored but never read in this stub,
        /// so they change nothing on screen. In DevExpress, the repository editor and these
        /// appearances decide how the column's cells and header look and are edited.
        /// </summary>
        public RepositoryItem ColumnEdit { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        /// <summary>Shown or not; showing a column with no place puts it last.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) visibleIndex = -1;
                else if (visibleIndex < 0) visibleIndex = int.MaxValue;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        void Changed() { if (View != null) View.ColumnChanged(); }
    }

    public class LayoutViewColumn : GridColumn
    {
        public DevExpress.XtraGrid.Views.Layout.LayoutViewField LayoutViewField { get; set; }
        public string CustomizationCaption { get; set; }
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public ColumnFilterMode FilterMode { get; set; }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> columns = new List<GridColumn>();
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public int Count { get { return columns.Count; } }
        public GridColumn this[int index] { get { return columns[index]; } }
        /// <summary>The column bound to a field, or null.</summary>
        public GridColumn this[string fieldName] { get { return columns.FirstOrDefault(c => c.FieldName == fieldName); } }
        internal int IndexOf(GridColumn column) { return columns.IndexOf(column); }

        public void Add(GridColumn column)
        {
            column.View = view;
            columns.Add(column);
            view.ColumnChanged();
        }

        public void AddRange(GridColumn[] newColumns) { foreach (var column in newColumns) Add(column); }
        public IEnumerator<GridColumn> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return columns.GetEnumerator(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo> { }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText) { Column = column; Value = value; DisplayText = displayText; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
    }

    public class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        internal bool Initializing { get; private set; }

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set { gridControl = value; }
        }

        public void BeginInit() { Initializing = true; }
        public void EndInit()
        {
            Initializing = false;
            if (gridControl != null && gridControl.MainView == this) gridControl.RefreshDataSource();
        }
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public bool AllowExpandCollapse { get; set; } = true;
        public bool AllowRuntimeCustomization { get; set; } = true;
    }

    public class ColumnViewOptionsCustomization
    {
        public bool AllowSort { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }

    /// <summary>
    /// A view with columns over its grid's data: row handles are the grid's row indexes, values come from each
    /// row's data item by the column's FieldName (a dotted path reaches into nested objects).
    /// </summary>
    public class ColumnView : BaseView
    {
        const int InvalidRowHandle = int.MinValue;
        List<object> items = new List<object>();

        public ColumnView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event SelectionChangedEventHandler SelectionChanged;

        DataGridView Grid { get { return GridControl; } }
        bool Filled { get { return GridControl != null && Grid.Columns.Count > 0; } }

        protected virtual bool IsShown(GridColumn column) { return column.Visible; }
        protected virtual IEnumerable<GridColumn> ShownColumns() { return Columns.Where(IsShown).OrderBy(c => c.VisibleIndex); }
        protected virtual void ApplyOptions(DataGridView grid) { }

        internal void ColumnChanged() { if (!Initializing && Filled && GridControl.MainView == this) Fill(); }

        internal void CaptionChanged(GridColumn column)
        {
            if (GridControl == null) return;
            foreach (DataGridViewColumn shown in Grid.Columns)
                if (shown.Tag == column) shown.HeaderText = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;
        }

        /// <summary>Loads the grid's DataSource into its rows, in the columns this view shows.</summary>
        internal void Fill()
        {
            var grid = Grid;
            if (grid == null || Initializing) return;
            object source = DataAccess.ListOf(GridControl.DataSource);
            items = source == null ? new List<object>() : ((IEnumerable)source).Cast<object>().ToList();
            grid.Rows.Clear();
            grid.Columns.Clear();
            if (Columns.Count == 0) PopulateColumns(source);
            ApplyOptions(grid);
            var shown = ShownColumns().ToList();
            foreach (var column in shown)
            {
                object sample = items.Select(i => DataAccess.GetValue(i, column.FieldName)).FirstOrDefault(v => v != null && v != DBNull.Value);
                bool image = sample is Image || sample is byte[];
                DataGridViewColumn target = image ? (DataGridViewColumn)new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom } : new DataGridViewTextBoxColumn();
                target.Name = column.Name ?? column.FieldName;
                target.HeaderText = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;
                target.Tag = column;
                target.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
                target.SortMode = OptionsCustomization.AllowSort && column.OptionsColumn.AllowSort != DefaultBoolean.False ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                if (column.Width > 0) target.Width = column.Width;
                grid.Columns.Add(target);
            }
            if (shown.Count == 0) return;

            bool[] isImage = grid.Columns.Cast<DataGridViewColumn>().Select(c => c is DataGridViewImageColumn).ToArray();
            bool images = isImage.Contains(true);
            var rows = new List<DataGridViewRow>();
            foreach (var item in items)
            {
                var row = new DataGridViewRow { Tag = item };
                // When any shown column holds an image, every row is set to 120 pixels high so the
                // zoomed picture is visible. DevExpress leaves row height alone unless row
                // auto-height or an explicit height is set.
                if (images) row.Height = 120;
                row.CreateCells(grid, shown.Select((c, i) => CellValue(DataAccess.GetValue(item, c.FieldName)) ?? (isImage[i] ? NoImage : null)).ToArray());
                rows.Add(row);
            }
            grid.Rows.AddRange(rows.ToArray());

            // Only the first SortInfo entry whose column is shown is applied, so this stub sorts
            // by at most one column. DevExpress sorts by each entry of SortInfo in turn. The sort
            // runs in the DataGridView, so after it row handles follow display order and no longer
            // match indexes in items.
            var sort = SortInfo.FirstOrDefault(s => shown.Contains(s.Column) && s.SortOrder != ColumnSortOrder.None);
            if (sort != null)
                grid.Sort(grid.Columns[shown.IndexOf(sort.Column)], sort.SortOrder == ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        static readonly Image NoImage = new Bitmap(1, 1);

        /// <summary>What a grid cell holds: no DBNull, and image bytes as an Image.</summary>
        static object CellValue(object value)
        {
            var bytes = value as byte[];
            if (bytes != null) return bytes.Length == 0 ? null : Image.FromStream(new System.IO.MemoryStream(bytes));
            return value == DBNull.Value ? null : value;
        }

        void PopulateColumns(object source)
        {
            PropertyDescriptorCollection fields = source is ITypedList ? ((ITypedList)source).GetItemProperties(null)
                : items.Count > 0 ? TypeDescriptor.GetProperties(items[0]) : null;
            if (fields == null) return;
            foreach (PropertyDescriptor field in fields)
                Columns.Add(new GridColumn { Name = "col" + field.Name, FieldName = field.Name, Caption = field.DisplayName, VisibleIndex = Columns.Count });
        }

        static void SetValue(object item, string fieldName, object value)
        {
            if (item is DataRowView) item = ((DataRowView)item).Row;
            var dataRow = item as DataRow;
            if (dataRow != null)
            {
                if (dataRow.Table.Columns.Contains(fieldName)) dataRow[fieldName] = value ?? DBNull.Value;
                return;
            }
            var property = item == null ? null : TypeDescriptor.GetProperties(item).Find(fieldName, true);
            if (property == null || property.IsReadOnly) return;
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            property.SetValue(item, value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
        }

        object RowItem(int rowHandle)
        {
            var grid = Grid;
            if (grid != null && grid.Rows.Count == items.Count && rowHandle >= 0 && rowHandle < grid.Rows.Count) return grid.Rows[rowHandle].Tag;
            return rowHandle >= 0 && rowHandle < items.Count ? items[rowHandle] : null;
        }

        internal string GetDisplayText(GridColumn column, object value)
        {
            var e = new CustomColumnDisplayTextEventArgs(column, value, column.DisplayFormat.Format(value));
            if (CustomColumnDisplayText != null) CustomColumnDisplayText(this, e);
            return e.DisplayText;
        }

        internal void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            var column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null || Grid.Columns[e.ColumnIndex] is DataGridViewImageColumn) return;
            e.Value = GetDisplayText(column, GetRowCellValue(e.RowIndex, column));
            e.FormattingApplied = true;
        }

        internal void StoreCell(int rowIndex, int columnIndex)
        {
            var column = Grid.Columns[columnIndex].Tag as GridColumn;
            if (column == null) return;
            try { SetValue(RowItem(rowIndex), column.FieldName, Grid.Rows[rowIndex].Cells[columnIndex].Value); }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { }
        }

        internal void RaiseSelectionChanged() { if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs()); }

        public int RowCount { get { return items.Count; } }

        public int FocusedRowHandle
        {
            get
            {
                var grid = Grid;
                if (grid != null && grid.CurrentCell != null) return grid.CurrentCell.RowIndex;
                return RowCount > 0 ? 0 : InvalidRowHandle;
            }
            set
            {
                var grid = Grid;
                if (grid != null && value >= 0 && value < grid.Rows.Count && grid.Columns.Count > 0)
                    grid.CurrentCell = grid.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            }
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public int[] GetSelectedRows()
        {
            var grid = Grid;
            if (grid == null) return new int[0];
            return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            var grid = Grid;
            if (grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count) grid.Rows[rowHandle].Selected = true;
        }

        public void ClearSelection() { if (Grid != null) Grid.ClearSelection(); }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return DataAccess.GetValue(RowItem(rowHandle), column.FieldName); }
        public object GetRowCellValue(int rowHandle, string fieldName) { return DataAccess.GetValue(RowItem(rowHandle), fieldName); }

        public DataRow GetDataRow(int rowHandle)
        {
            var item = RowItem(rowHandle);
            return item is DataRowView ? ((DataRowView)item).Row : item as DataRow;
        }

        /// <summary>The row's index in the data source, whatever order the grid shows it in.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            var item = RowItem(rowHandle);
            return item == null ? -1 : items.IndexOf(item);
        }

        string[] ExportHeader(List<GridColumn> shown)
        {
            return shown.Select(c => string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption).ToArray();
        }

        List<string[]> ExportRows(List<GridColumn> shown)
        {
            var rows = new List<string[]>();
            for (int i = 0; i < RowCount; i++)
                rows.Add(shown.Select(c => GetDisplayText(c, GetRowCellValue(i, c))).ToArray());
            return rows;
        }

        internal void ExportTable(out string[] header, out List<string[]> rows)
        {
            var shown = ShownColumns().ToList();
            header = ExportHeader(shown);
            rows = ExportRows(shown);
        }

        public void ExportToXlsx(string filePath)
        {
            string[] header; List<string[]> rows;
            ExportTable(out header, out rows);
            TableOutput.WriteXlsx(filePath, header, rows);
        }

        public void ExportToPdf(string filePath)
        {
            string[] header; List<string[]> rows;
            ExportTable(out header, out rows);
            TableOutput.WritePdf(filePath, header, rows);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { Default, None }
    public enum GridMultiSelectMode { RowSelect, CheckBoxRowSelect }

    public class RowCellClickEventArgs : EventArgs
    {
        public RowCellClickEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; }
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
    }

    public class GridOptionsDetail { public bool ShowDetailTabs { get; set; } = true; }
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; }

    /// <summary>Rows and columns shown in the GridControl's own DataGridView (no grouping).</summary>
    public class GridView : ColumnView
    {
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public string GroupPanelText { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int GroupCount { get; set; }
        public event RowCellClickEventHandler RowCellClick;

        internal void RaiseRowCellClick(int rowHandle, GridColumn column)
        {
            if (RowCellClick != null && column != null) RowCellClick(this, new RowCellClickEventArgs(rowHandle, column));
        }

        /// <summary>
        /// Empty in this stub, because this GridView has no grouping. In DevExpress this call
        /// expands every group row.
        /// </summary>
        public void ExpandAllGroups() { }

        /// <summary>
        /// Only these settings reach the DataGridView. ShowGroupPanel, GroupPanelText,
        /// FocusRectStyle, the detail-tab and column-menu options, and most selection options are
        /// kept but have no effect here. In DevExpress they change what the grid draws and allows.
        /// </summary>
        protected override void ApplyOptions(DataGridView grid)
        {
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.AllowUserToAddRows = OptionsBehavior.AllowAddRows == DefaultBoolean.True;
            grid.AllowUserToDeleteRows = OptionsBehavior.AllowDeleteRows == DefaultBoolean.True;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            if (Appearance.HeaderPanel.Font != null) grid.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            if (Appearance.HeaderPanel.TextOptions.HAlignment == HorzAlignment.Center) grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            if (Appearance.Row.TextOptions.HAlignment == HorzAlignment.Center) grid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum FocusRectStyle { Default, None }
    public enum LayoutViewMode { SingleRecord, MultiRow }
    public enum ScrollBarOrientation { Default, Vertical }

    public class LayoutViewField : DevExpress.XtraLayout.BaseLayoutItem
    {
        public int EditorPreferredWidth { get; set; }
        public int TextToControlDistance { get; set; }
        public Locations TextLocation { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public DevExpress.XtraLayout.SizeConstraintsType SizeConstraintsType { get; set; }
        public bool TextVisible { get; set; } = true;
    }

    public class OptionsItemText { public int TextToControlDistance { get; set; } }

    public class LayoutViewCard : DevExpress.XtraLayout.BaseLayoutItem
    {
        public GroupElementLocation ExpandButtonLocation { get; set; }
        public List<DevExpress.XtraLayout.BaseLayoutItem> Items { get; } = new List<DevExpress.XtraLayout.BaseLayoutItem>();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
    }

    public class LayoutViewAppearances { public AppearanceObject FieldCaption { get; } = new AppearanceObject(); }

    public class LayoutViewOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
        public string FindNullPrompt { get; set; }
        public bool ShowClearButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
    }

    public class LayoutViewOptionsMultiRecordMode { public ScrollBarOrientation MultiRowScrollBarOrientation { get; set; } }

    public class LayoutViewOptionsView
    {
        public bool AllowHotTrackFields { get; set; } = true;
        public FocusRectStyle FocusRectStyle { get; set; }
        public bool ShowCardLines { get; set; } = true;
        public bool ShowHeaderPanel { get; set; } = true;
        public LayoutViewMode ViewMode { get; set; }
    }

    /// <summary>Cards in DevExpress; here one grid row per record, one column per field not hidden.</summary>
    public class LayoutView : ColumnView
    {
        public LayoutViewAppearances Appearance { get; } = new LayoutViewAppearances();
        public string CardCaptionFormat { get; set; }
        public Size CardMinSize { get; set; }
        public int CardVertInterval { get; set; }
        public string FieldCaptionFormat { get; set; }
        public List<DevExpress.XtraLayout.BaseLayoutItem> HiddenItems { get; } = new List<DevExpress.XtraLayout.BaseLayoutItem>();
        public LayoutViewCard TemplateCard { get; set; }
        public LayoutViewOptionsFind OptionsFind { get; } = new LayoutViewOptionsFind();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public LayoutViewOptionsMultiRecordMode OptionsMultiRecordMode { get; } = new LayoutViewOptionsMultiRecordMode();
        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();

        protected override bool IsShown(GridColumn column)
        {
            var field = column is LayoutViewColumn ? ((LayoutViewColumn)column).LayoutViewField : null;
            return field == null ? column.Visible : !HiddenItems.Contains(field);
        }

        /// <summary>
        /// Columns keep the order in which they were added, because VisibleIndex is not consulted
        /// and TemplateCard positions are ignored. In DevExpress the template card's layout decides
        /// where each field appears on a card.
        /// </summary>
        protected override IEnumerable<GridColumn> ShownColumns() { return Columns.Where(IsShown); }

        /// <summary>
        /// Only row headers are turned off here. The card, find-panel, multi-record and view-mode
        /// options are stored but unused in this stub, whereas DevExpress uses them to lay records
        /// out as cards.
        /// </summary>
        protected override void ApplyOptions(DataGridView grid) { grid.RowHeadersVisible = false; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }

    /// <summary>A laid-out item of a card; only its settings are kept.</summary>
    public class BaseLayoutItem : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) : this() { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}
