// Stand-in for DevExpress WinForms (XtraGrid): GridControl over a virtual-mode DataGridView, GridView with sorting, grouping, editing and layouts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, Alphabetical }
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) Add(n); }
    }

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) if (!Contains(v)) Add(v); }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>Hosts a DataGridView that its MainView (a GridView) fills from DataSource.</summary>
    public class GridControl : Panel, ISupportInitialize
    {
        public const int NewItemRowHandle = -2147483647;
        public const int InvalidRowHandle = -2147483648;
        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            Grid = new DataGridView { Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, RowHeadersWidth = 24, BackgroundColor = SystemColors.Window, BorderStyle = System.Windows.Forms.BorderStyle.None,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2 };
            Controls.Add(Grid);
        }

        internal DataGridView Grid { get; }
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public ViewCollection Views { get { return ViewCollection; } }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// LevelTree and ShowOnlyPredefinedDetails are only stored, and GridView here shows no
        /// detail views; DevExpress opens master-detail rows from the level tree.
        /// </summary>
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public bool ShowOnlyPredefinedDetails { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; (mainView as GridView)?.Bind(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value == null) return;
                ViewCollection.AddRange(new[] { value });
                value.GridControl = this;
            }
        }

        public void RefreshDataSource() { (mainView as GridView)?.RefreshData(); }
        public void BeginInit() { }
        public void EndInit() { (mainView as GridView)?.Bind(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        internal Action Changed;
        private bool allowEdit = true;
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Changed?.Invoke(); } }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>
    /// A column of a GridView: FieldName picks the property of the row object. VisibleIndex orders the shown
    /// columns (-1 hides); GroupIndex >= 0 groups the rows by the column's value.
    /// </summary>
    public class GridColumn : Component
    {
        private static int stamp;
        private string caption, fieldName = "";
        private int visibleIndex = -1, groupIndex = -1, width = 75;
        private RepositoryItem columnEdit;

        public GridColumn() { OptionsColumn.Changed = Changed; }
        internal GridView View { get; set; }
        internal int Stamp { get; private set; }
        internal ColumnSortOrder SortOrder { get; set; }

        public string Name { get; set; }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        /// <summary>Without a Caption the header is the FieldName split into words ("OrderNumber" shows "Order Number").</summary>
        public string Caption
        {
            get { return string.IsNullOrEmpty(caption) ? System.Text.RegularExpressions.Regex.Replace(fieldName, "(?<=[a-z])(?=[A-Z])", " ") : caption; }
            set { caption = value; Changed(); }
        }
        public int Width { get { return width; } set { width = value; Changed(); } }
        /// <summary>
        /// MinWidth and MaxWidth are only stored here; DevExpress keeps a resized column within
        /// them.
        /// </summary>
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public ColumnGroupInterval GroupInterval { get; set; }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? (View?.VisibleColumns.Count ?? 0) : -1; }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value < 0 ? -1 : value; Stamp = ++stamp; Changed(); }
        }

        public int GroupIndex
        {
            get { return groupIndex; }
            set { groupIndex = value; Changed(); }
        }

        /// <summary>
        /// Does nothing, as this stub has no column filters; DevExpress removes the column's filter
        /// condition.
        /// </summary>
        public void ClearFilter() { }
        internal void SetVisibleIndexQuiet(int index) { visibleIndex = index; }
        private void Changed() { View?.OnColumnsChanged(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, GridColumn column)
        {
            base.InsertItem(index, column);
            column.View = view;
            view.OnColumnsChanged();
        }
        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.OnColumnsChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        protected bool Initializing { get; private set; }
        public string Name { get; set; }
        public GridControl GridControl
        {
            get { return gridControl; }
            set { if (gridControl == value) return; gridControl = value; OnGridControlChanged(); }
        }
        public void BeginInit() { Initializing = true; }
        public void EndInit() { Initializing = false; OnEndInit(); }
        protected virtual void OnGridControlChanged() { }
        protected virtual void OnEndInit() { }
        public abstract void ExportToXlsx(string filePath);
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsView
    {
        internal Action Changed;
        private NewItemRowPosition newItemRowPosition;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get { return newItemRowPosition; } set { newItemRowPosition = value; Changed?.Invoke(); } }
    }

    public class GridOptionsSelection
    {
        internal Action Changed;
        private bool multiSelect;
        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; Changed?.Invoke(); } }
    }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
    }

    /// <summary>
    /// GridView here reads none of these appearances, nor EnableAppearanceEvenRow or
    /// EnableAppearanceOddRow; rows, headers and group rows get the DataGridView's own colours and
    /// system brushes, while DevExpress paints each element from its AppearanceObject.
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    /// <summary>
    /// Shows the rows of its GridControl's DataSource in the control's DataGridView (virtual mode).
    /// Row handles: data rows are numbered 0..n-1 in display (sorted) order, group rows are -1, -2, ...,
    /// the new-item row is GridControl.NewItemRowHandle. The displayed rows are rebuilt on list changes and RefreshData.
    /// </summary>
    public class GridView : BaseView
    {
        private struct RowEntry { public int ListIndex; public int Handle; public string GroupText; }
        private readonly List<RowEntry> rows = new List<RowEntry>();
        private readonly List<int> dataRows = new List<int>();          // handle -> list index
        private readonly Dictionary<string, object> newRowValues = new Dictionary<string, object>();
        private List<GridColumn> shownColumns = new List<GridColumn>();
        private PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);
        private readonly Dictionary<string, PropertyDescriptor> propertyByField = new Dictionary<string, PropertyDescriptor>();
        private IList list;
        private IBindingList boundList;
        private bool columnsDirty = true, busy, reloadPending, rowDirty;
        private byte[] defaultLayout;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView.Changed = OnColumnsChanged;
            OptionsSelection.Changed = OnColumnsChanged;
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>
        /// SortInfo and GroupCount are read only in OnEndInit, and header clicks do not update
        /// SortInfo; DevExpress re-sorts as soon as SortInfo changes and keeps it in step with the
        /// shown sort.
        /// </summary>
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();
        public int GroupCount { get; set; }

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event ValidateRowEventHandler ValidateRow;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        private DataGridView Grid { get { return GridControl?.Grid; } }

        public List<GridColumn> VisibleColumns
        {
            get
            {
                return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenByDescending(c => c.Stamp).ToList();
            }
        }

        public int RowCount { get { return rows.Count; } }

        public int GetVisibleRowHandle(int visibleIndex)
        {
            return visibleIndex >= 0 && visibleIndex < rows.Count ? rows[visibleIndex].Handle : GridControl.InvalidRowHandle;
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < dataRows.Count ? dataRows[rowHandle] : -1;
        }

        public object GetRow(int rowHandle)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            return i >= 0 && i < list.Count ? list[i] : null;
        }

        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (IsNewItemRow(rowHandle)) return newRowValues.TryGetValue(column.FieldName, out object v) ? v : null;
            // For a group row handle GetRow gives null, so this returns null here; DevExpress
            // returns the group value for the grouped column.
            object row = GetRow(rowHandle);
            return row == null ? null : Value(column, row);
        }

        public int FocusedRowHandle
        {
            get
            {
                var cell = Grid?.CurrentCell;
                if (cell == null) return rows.Count > 0 ? rows[0].Handle : GridControl.InvalidRowHandle;
                return cell.RowIndex < rows.Count ? rows[cell.RowIndex].Handle : GridControl.NewItemRowHandle;
            }
            set
            {
                if (Grid == null) return;
                int index = value == GridControl.NewItemRowHandle ? (HasNewItemRow ? rows.Count : -1) : rows.FindIndex(r => r.Handle == value);
                if (index < 0 || index >= Grid.RowCount || Grid.ColumnCount == 0) return;
                int column = Grid.CurrentCell?.ColumnIndex ?? 0;
                Grid.CurrentCell = Grid[column, index];
            }
        }

        public GridColumn FocusedColumn
        {
            get { var cell = Grid?.CurrentCell; return cell == null ? null : shownColumns[cell.ColumnIndex]; }
            set
            {
                int column = shownColumns.IndexOf(value);
                if (Grid?.CurrentCell == null || column < 0) return;
                Grid.CurrentCell = Grid[column, Grid.CurrentCell.RowIndex];
            }
        }

        public int[] GetSelectedRows()
        {
            if (Grid == null) return new int[0];
            if (!OptionsSelection.MultiSelect)
                return FocusedRowHandle == GridControl.InvalidRowHandle ? new int[0] : new[] { FocusedRowHandle };
            return Grid.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Index < rows.Count).OrderBy(r => r.Index)
                .Select(r => rows[r.Index].Handle).ToArray();
        }

        public void ShowEditor()
        {
            if (Grid?.CurrentCell == null) return;
            if (reloadPending && !busy) Reload();
            Grid.BeginEdit(true);
        }

        public void RefreshData() { Reload(); }

        private bool HasNewItemRow { get { return OptionsView.NewItemRowPosition != NewItemRowPosition.None; } }

        protected override void OnGridControlChanged()
        {
            var grid = Grid;
            if (grid == null) return;
            grid.CellValueNeeded += OnCellValueNeeded;
            grid.CellValuePushed += OnCellValuePushed;
            grid.CellBeginEdit += OnCellBeginEdit;
            grid.CellEndEdit += OnCellEndEdit;
            grid.EditingControlShowing += (s, e) =>
            {
                // Mono's combo editor comes up on its first item: it starts on the cell's own text instead.
                if (e.Control is ComboBox combo) combo.SelectedIndex = combo.FindStringExact(Convert.ToString(grid.CurrentCell.Value));
                ShownEditor?.Invoke(this, EventArgs.Empty);
            };
            grid.CellClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !grid[e.ColumnIndex, e.RowIndex].ReadOnly) grid.BeginEdit(true); };
            grid.CellMouseClick += OnCellMouseClick;
            grid.RowValidated += OnRowValidated;
            grid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            grid.CellPainting += OnCellPainting;
            grid.RowPostPaint += OnRowPostPaint;
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.CurrentCellChanged += (s, e) => { int i = GetDataSourceRowIndex(FocusedRowHandle); if (GridControl?.DataSource is BindingSource bs && i >= 0 && i < bs.Count) bs.Position = i; };
            Bind();
        }

        protected override void OnEndInit()
        {
            for (int i = 0; i < SortInfo.Count; i++)
            {
                SortInfo[i].Column.SortOrder = SortInfo[i].SortOrder;
                if (i < GroupCount) SortInfo[i].Column.GroupIndex = i;
            }
            defaultLayout = SaveLayout();
            OnColumnsChanged();
        }

        internal void OnColumnsChanged()
        {
            columnsDirty = true;
            if (!Initializing && !busy) Reload();
        }

        /// <summary>Takes the list and item properties from the GridControl's DataSource.</summary>
        internal void Bind()
        {
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            object source = GridControl?.DataSource;
            list = ListBindingHelper.GetList(source) as IList;
            boundList = list as IBindingList;
            if (boundList != null) boundList.ListChanged += OnListChanged;
            SetProperties(list == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(list));
            columnsDirty = true;
            if (!Initializing) Reload();
        }

        private void SetProperties(PropertyDescriptorCollection value)
        {
            properties = value;
            propertyByField.Clear();
        }

        private PropertyDescriptor Property(GridColumn column)
        {
            if (!propertyByField.TryGetValue(column.FieldName, out var pd)) propertyByField[column.FieldName] = pd = properties.Find(column.FieldName, true);
            return pd;
        }

        private object Value(GridColumn column, object row) { return Property(column)?.GetValue(row); }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorChanged || e.ListChangedType == ListChangedType.Reset)
            {
                var fresh = ListBindingHelper.GetListItemProperties(list);
                if (fresh.Count != properties.Count || (fresh.Count > 0 && fresh[0].ComponentType != properties[0].ComponentType)) { SetProperties(fresh); columnsDirty = true; }
            }
            if (e.ListChangedType == ListChangedType.ItemChanged) Grid?.Invalidate();
            else RefreshData();
        }

        private void Reload()
        {
            var grid = Grid;
            if (grid == null) return;
            if (busy) { reloadPending = true; return; }
            if (grid.IsCurrentCellInEditMode && !grid.EndEdit()) grid.CancelEdit();
            reloadPending = false;
            busy = true;
            try
            {
                int current = grid.CurrentCell?.RowIndex ?? -1;
                int col = grid.CurrentCell?.ColumnIndex ?? 0;
                bool onNewItemRow = HasNewItemRow && current == rows.Count;
                if (columnsDirty) BuildColumns();
                BuildRows();
                if (onNewItemRow) current = rows.Count;
                grid.MultiSelect = OptionsSelection.MultiSelect;
                // Both Top and Bottom put the new-item row after the last row here, at index
                // rows.Count; DevExpress shows a Top new-item row above the data rows.
                int count = grid.ColumnCount == 0 ? 0 : rows.Count + (HasNewItemRow ? 1 : 0);
                if (grid.RowCount != count) grid.RowCount = count;
                grid.ClearSelection();
                if (current >= 0 && current < count && col < grid.ColumnCount && grid.CurrentCell?.RowIndex != current)
                    grid.CurrentCell = grid[col, current];
                if (current >= 0 && current < count) grid.Rows[current].Selected = true;
                grid.Invalidate();
            }
            finally { busy = false; }
        }

        private void BuildColumns()
        {
            columnsDirty = false;
            var grid = Grid;
            // Grouped columns stay among the shown columns here; DevExpress hides them from the
            // headers unless its ShowGroupedColumns option is set.
            var visible = VisibleColumns;
            for (int i = 0; i < visible.Count; i++) visible[i].SetVisibleIndexQuiet(i);
            grid.RowCount = 0;
            grid.Columns.Clear();
            shownColumns = visible;
            foreach (var column in visible)
            {
                var pd = Property(column);
                Type type = pd == null ? typeof(object) : Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                DataGridViewColumn dgc;
                if (column.ColumnEdit is RepositoryItemLookUpEdit lookup)
                {
                    var combo = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing, DataSource = lookup.DataSource };
                    if (!string.IsNullOrEmpty(lookup.DisplayMember)) combo.DisplayMember = lookup.DisplayMember;
                    if (!string.IsNullOrEmpty(lookup.ValueMember)) combo.ValueMember = lookup.ValueMember;
                    dgc = combo;
                }
                else if (column.ColumnEdit is RepositoryItemCheckEdit check)
                    dgc = new DataGridViewCheckBoxColumn { TrueValue = check.ValueChecked, FalseValue = check.ValueUnchecked };
                else if (type == typeof(bool))
                    dgc = new DataGridViewCheckBoxColumn();
                else
                    dgc = new DataGridViewTextBoxColumn();
                dgc.HeaderText = column.Caption;
                dgc.Width = column.Width;
                dgc.ValueType = type;
                dgc.SortMode = DataGridViewColumnSortMode.Programmatic;
                dgc.ReadOnly = !column.OptionsColumn.AllowEdit || pd == null || pd.IsReadOnly;
                if (dgc is DataGridViewCheckBoxColumn) { dgc.Tag = !dgc.ReadOnly; dgc.ReadOnly = true; }
                if (column.DisplayFormat.FormatType != FormatType.None) dgc.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
                if (column.SortOrder != ColumnSortOrder.None)
                    dgc.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                grid.Columns.Add(dgc);
            }
        }

        private object GroupKey(GridColumn column, object row)
        {
            object value = Value(column, row);
            // Only DateMonth changes the key; Date, DateYear and Alphabetical group by the plain
            // value here, whereas DevExpress groups by day, by year and by first letter.
            return value is DateTime d && column.GroupInterval == ColumnGroupInterval.DateMonth ? new DateTime(d.Year, d.Month, 1) : value;
        }

        private string GroupText(GridColumn column, object key)
        {
            string text = key is DateTime d && column.GroupInterval == ColumnGroupInterval.DateMonth ? d.ToString("MMMM yyyy") : column.DisplayFormat.Format(key);
            return column.Caption + ": " + text;
        }

        /// <summary>Orders the list indexes by the group columns, then the sorted columns, and inserts group rows.</summary>
        private void BuildRows()
        {
            rows.Clear();
            dataRows.Clear();
            if (list == null) return;
            var groups = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
            var sorts = Columns.Where(c => c.SortOrder != ColumnSortOrder.None && !groups.Contains(c)).ToList();
            IEnumerable<int> order = Enumerable.Range(0, list.Count);
            IOrderedEnumerable<int> sorted = null;
            foreach (var c in groups.Concat(sorts))
            {
                var column = c;
                Func<int, object> key = i => groups.Contains(column) ? GroupKey(column, list[i]) : Value(column, list[i]);
                bool desc = column.SortOrder == ColumnSortOrder.Descending;
                sorted = sorted == null ? (desc ? order.OrderByDescending(key, ValueComparer.Instance) : order.OrderBy(key, ValueComparer.Instance))
                    : (desc ? sorted.ThenByDescending(key, ValueComparer.Instance) : sorted.ThenBy(key, ValueComparer.Instance));
            }
            object[] lastKeys = null;
            int groupHandle = -1;
            foreach (int i in (IEnumerable<int>)sorted ?? order)
            {
                object[] keys = groups.Select(g => GroupKey(g, list[i])).ToArray();
                for (int level = 0; level < groups.Count; level++)
                {
                    if (lastKeys != null && Enumerable.Range(0, level + 1).All(k => Equals(keys[k], lastKeys[k]))) continue;
                    // Group rows here are always expanded and cannot be collapsed; DevExpress
                    // shows new groups collapsed unless its AutoExpandAllGroups option is on.
                    rows.Add(new RowEntry { ListIndex = -1, Handle = groupHandle--, GroupText = new string(' ', level * 4) + GroupText(groups[level], keys[level]) });
                }
                lastKeys = keys;
                rows.Add(new RowEntry { ListIndex = i, Handle = dataRows.Count });
                dataRows.Add(i);
            }
        }

        private sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object a, object b)
            {
                if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
                if (b == null || b is DBNull) return 1;
                if (a is IComparable ca && a.GetType() == b.GetType()) return ca.CompareTo(b);
                return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
            }
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex >= shownColumns.Count) return;
            var column = shownColumns[e.ColumnIndex];
            if (e.RowIndex >= rows.Count) { e.Value = GetRowCellValue(GridControl.NewItemRowHandle, column); return; }
            var entry = rows[e.RowIndex];
            if (entry.ListIndex < 0 || entry.ListIndex >= list.Count) return;
            e.Value = Value(column, list[entry.ListIndex]);
            if (column.ColumnEdit is RepositoryItemLookUpEdit lookup) e.Value = LookUp(lookup, e.Value, lookup.ValueMember, lookup.DisplayMember);
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex < rows.Count && rows[e.RowIndex].ListIndex < 0) { e.Cancel = true; return; }
            int handle = e.RowIndex >= rows.Count ? GridControl.NewItemRowHandle : rows[e.RowIndex].Handle;
            // The RepositoryItem a handler puts into the args is never read here, so the cell
            // keeps its column's editor; DevExpress edits the cell with the returned item.
            CustomRowCellEdit?.Invoke(this, new CustomRowCellEditEventArgs(handle, shownColumns[e.ColumnIndex], shownColumns[e.ColumnIndex].ColumnEdit));
            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        /// <summary>Check boxes are toggled here (their DataGridView cells stay read-only), so the value is written at once.</summary>
        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0 || !(Grid.Columns[e.ColumnIndex].Tag is true)) return;
            if (e.RowIndex < rows.Count && rows[e.RowIndex].ListIndex < 0) return;
            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            if (args.Cancel) return;
            int handle = e.RowIndex >= rows.Count ? GridControl.NewItemRowHandle : rows[e.RowIndex].Handle;
            var column = shownColumns[e.ColumnIndex];
            object value = GetRowCellValue(handle, column);
            var check = column.ColumnEdit as RepositoryItemCheckEdit;
            object toggled = check != null ? (Equals(value, check.ValueChecked) ? check.ValueUnchecked : check.ValueChecked) : (object)!(value is true);
            PushValue(handle, column, toggled);
            Grid.InvalidateCell(e.ColumnIndex, e.RowIndex);
        }

        private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            HiddenEditor?.Invoke(this, EventArgs.Empty);
            if (reloadPending) Grid.BeginInvoke(new Action(() => { if (reloadPending) Reload(); }));
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            int handle = e.RowIndex >= rows.Count ? GridControl.NewItemRowHandle : rows[e.RowIndex].Handle;
            var column = shownColumns[e.ColumnIndex];
            var lookup = column.ColumnEdit as RepositoryItemLookUpEdit;
            PushValue(handle, column, lookup == null ? e.Value : LookUp(lookup, e.Value, lookup.DisplayMember, lookup.ValueMember));
        }

        /// <summary>
        /// Mono's combo cell shows and hands on its value as text, so a lookup column's cell holds the DisplayMember text of
        /// the row whose ValueMember is the value: <paramref name="value"/> is found under one member and read under the other.
        /// </summary>
        private static object LookUp(RepositoryItemLookUpEdit lookup, object value, string from, string to)
        {
            if (string.IsNullOrEmpty(lookup.ValueMember) || string.IsNullOrEmpty(lookup.DisplayMember)) return value;
            foreach (object item in ListBindingHelper.GetList(lookup.DataSource) as IList ?? new object[0])
            {
                var properties = TypeDescriptor.GetProperties(item);
                if (Convert.ToString(properties.Find(from, true)?.GetValue(item)) == Convert.ToString(value)) return properties.Find(to, true)?.GetValue(item);
            }
            return value;
        }

        /// <summary>Validates, writes and reports an edited value. The new-item row keeps its values until the handlers have run.</summary>
        private void PushValue(int handle, GridColumn column, object value)
        {
            bool wasBusy = busy;
            busy = true;
            try
            {
                var validate = new BaseContainerValidateEditorEventArgs(value);
                // A handler can replace the value but cannot reject it, since these args have no
                // Valid or ErrorText; in DevExpress an invalid value keeps the editor open and
                // shows the error.
                ValidatingEditor?.Invoke(this, validate);
                value = validate.Value;
                // CellValueChanging is raised once here, just before the value is written;
                // DevExpress raises it while the user is still changing the editor's value, before
                // it is posted.
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(handle, column, value));
                if (IsNewItemRow(handle)) newRowValues[column.FieldName] = value;
                else
                {
                    object row = GetRow(handle);
                    var pd = Property(column);
                    if (row == null || pd == null) return;
                    Type type = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                    pd.SetValue(row, value == null || value is DBNull || type.IsInstanceOfType(value) ? (value is DBNull ? null : value) : Convert.ChangeType(value, type));
                    rowDirty = true;
                }
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(handle, column, value));
                // The new-item row's values are dropped once CellValueChanged has run, and nothing
                // is added to the list here; DevExpress keeps them and adds a new row to the data
                // source when the row is ended.
                if (IsNewItemRow(handle)) newRowValues.Clear();
            }
            finally
            {
                busy = wasBusy;
                if (!busy && reloadPending && Grid?.IsCurrentCellInEditMode == false) Reload();
            }
        }

        private void OnRowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!rowDirty || e.RowIndex >= rows.Count) return;
            rowDirty = false;
            int handle = rows[e.RowIndex].Handle;
            // Handlers cannot reject the row here, as these args carry only the handle;
            // DevExpress's args have Valid and ErrorText, and an invalid row keeps the focus.
            ValidateRow?.Invoke(this, new ValidateRowEventArgs(handle));
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex >= shownColumns.Count) return;
            var column = shownColumns[e.ColumnIndex];
            var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            // The click clears the sort of every other column, group columns included, so groups
            // fall back to ascending order; DevExpress keeps the group columns' sort and replaces
            // only the plain sort.
            foreach (var c in Columns) c.SortOrder = ColumnSortOrder.None;
            column.SortOrder = order;
            columnsDirty = true;
            RefreshData();
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rows.Count || rows[e.RowIndex].ListIndex >= 0 || e.ColumnIndex < 0) return;
            e.Graphics.FillRectangle(SystemBrushes.Control, e.CellBounds);
            e.Graphics.DrawLine(SystemPens.ControlDark, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
            e.Handled = true;
        }

        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex >= rows.Count)
            {
                if (HasNewItemRow) TextRenderer.DrawText(e.Graphics, "*", Grid.Font, new Rectangle(e.RowBounds.Left, e.RowBounds.Top, Grid.RowHeadersWidth, e.RowBounds.Height), Color.Gray);
                return;
            }
            if (rows[e.RowIndex].ListIndex >= 0) return;
            var bounds = new Rectangle(e.RowBounds.Left + Grid.RowHeadersWidth + 4, e.RowBounds.Top, e.RowBounds.Width, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, rows[e.RowIndex].GroupText, new Font(Grid.Font, FontStyle.Bold), bounds, Grid.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        /// <summary>Layout XML: &lt;GridLayout&gt;&lt;Column Name= FieldName= VisibleIndex= Width= GroupIndex= SortOrder= /&gt;...&lt;/GridLayout&gt;.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            var bytes = SaveLayout();
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Applies a layout saved by SaveLayoutToStream; data in another format restores the designer's columns.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            if (!RestoreLayout(ms.ToArray()) && defaultLayout != null) RestoreLayout(defaultLayout);
        }

        /// <summary>
        /// This layout holds only column positions, widths, groups and sorts; DevExpress saves a
        /// much fuller layout, with filters, appearances and view options, in its own XML format.
        /// </summary>
        private byte[] SaveLayout()
        {
            var xml = new XElement("GridLayout", Columns.Select(c => new XElement("Column",
                new XAttribute("Name", c.Name ?? ""), new XAttribute("FieldName", c.FieldName), new XAttribute("VisibleIndex", c.VisibleIndex),
                new XAttribute("Width", c.Width), new XAttribute("GroupIndex", c.GroupIndex), new XAttribute("SortOrder", c.SortOrder))));
            var ms = new MemoryStream();
            xml.Save(ms);
            return ms.ToArray();
        }

        private bool RestoreLayout(byte[] data)
        {
            XElement xml;
            try { xml = XElement.Load(new MemoryStream(data)); }
            catch (Exception) { return false; }
            if (xml.Name != "GridLayout") return false;
            busy = true;
            try
            {
                foreach (var e in xml.Elements("Column"))
                {
                    string name = (string)e.Attribute("Name"), field = (string)e.Attribute("FieldName");
                    var column = Columns.FirstOrDefault(c => !string.IsNullOrEmpty(name) && c.Name == name) ?? Columns.FirstOrDefault(c => c.FieldName == field);
                    if (column == null) continue;
                    column.VisibleIndex = (int)e.Attribute("VisibleIndex");
                    column.Width = (int)e.Attribute("Width");
                    column.GroupIndex = (int)e.Attribute("GroupIndex");
                    column.SortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)e.Attribute("SortOrder"));
                }
            }
            finally { busy = false; }
            OnColumnsChanged();
            return true;
        }

        public override void ExportToXlsx(string filePath)
        {
            var columns = VisibleColumns;
            var table = new List<string[]> { columns.Select(c => c.Caption).ToArray() };
            // Only data rows are written, with group rows left out, and lookup columns give the
            // stored value rather than the shown text; DevExpress exports the rows as displayed.
            table.AddRange(dataRows.Select(i => columns.Select(c => c.DisplayFormat.Format(Value(c, list[i]))).ToArray()));
            XtraPrinting.TableExport.WriteXlsx(filePath, table);
        }
    }
}
