// Stand-in for DevExpress WinForms (XtraPivotGrid): a pivot table computed from the data source and shown in a DataGridView.
//
// Layout XML (SaveLayoutToXml / RestoreLayoutFromXml / RestoreLayoutFromStream), UTF-8:
//   <PivotGridLayout>
//     <Field Name="fieldOrderYear" FieldName="OrderDate" Area="ColumnArea" AreaIndex="0" Visible="true" SummaryType="Sum" />
//     ...
//   </PivotGridLayout>
// Each Field element sets the pivot field whose Name matches (else the first whose FieldName matches); fields not listed
// keep their state. Area: RowArea, ColumnArea, DataArea or FilterArea. AreaIndex orders the fields within an area.
// Visible: true/false. SummaryType (data fields): Sum, Count, Average, Max or Min. Every attribute but Name/FieldName is optional.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>
    /// Builds a pivot table from the bound list and shows it in an embedded DataGridView.
    /// RefreshData takes the visible row fields, column fields and data fields, each ordered by
    /// AreaIndex. It groups every source row into a row key and a column key and adds each data
    /// value to a set of cells: the detail cell, the row subtotal cells, the row and column total
    /// cells and the grand total cell, all keyed by row id, column id and field. It then sorts the
    /// keys, builds the shown rows and columns and fills the grid. Changing a field's Area,
    /// AreaIndex or Visible, adding a field, setting DataSource or a list change marks the pivot
    /// dirty. Once the handle exists, this posts a single recompute through BeginInvoke.
    /// CalcHitInfo, export, painting and check-cell edits map grid positions back to these rows,
    /// columns and cells.
    /// </summary>
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotTotalsVisibility { AutomaticTotals, CustomTotals, None }
    [Flags] public enum PivotGridAllowedAreas { All = 15, RowArea = 1, ColumnArea = 2, FilterArea = 4, DataArea = 8 }
    public enum PivotShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowOnlyInEditor }
    public enum PivotGridHitTest { None, Value, Cell, HeadersArea }

    public class PivotGridFieldOptions
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowDrag { get; set; }
        public DefaultBoolean AllowDragInCustomizationForm { get; set; }
        public DefaultBoolean AllowHide { get; set; }
        public bool ShowGrandTotal { get; set; } = true;
        public bool ShowTotals { get; set; } = true;
        public PivotShowButtonModeEnum ShowButtonMode { get; set; }
    }

    public class PivotGridCustomTotal
    {
        public PivotSummaryType SummaryType { get; set; }
    }

    public class PivotGridCustomTotalCollection : Collection<PivotGridCustomTotal>
    {
        public void AddRange(PivotGridCustomTotal[] totals) { foreach (var t in totals) Add(t); }
    }

    public class PivotSortBySummaryInfo
    {
        public PivotGridField Field { get; set; }
    }

    /// <summary>A field of the pivot: FieldName picks the row objects' property; Area and AreaIndex place it.</summary>
    public class PivotGridField : Component
    {
        private PivotArea area;
        private int areaIndex;
        private bool visible = true;
        private string caption;
        internal PivotGridControl Owner { get; set; }

        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get { return string.IsNullOrEmpty(caption) ? FieldName : caption; } set { caption = value; Changed(); } }
        public PivotArea Area { get { return area; } set { area = value; Changed(); } }
        public int AreaIndex { get { return areaIndex; } set { areaIndex = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public int Width { get; set; } = 100;
        public PivotSummaryType SummaryType { get; set; }
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo TotalCellFormat { get; } = new FormatInfo();
        public FormatInfo GrandTotalCellFormat { get; } = new FormatInfo();
        public FormatInfo TotalValueFormat { get; } = new FormatInfo();
        public PivotTotalsVisibility TotalsVisibility { get; set; }
        public PivotGridCustomTotalCollection CustomTotals { get; } = new PivotGridCustomTotalCollection();
        /// <summary>
        /// Nothing in this stub reads SortBySummaryInfo, so row and column values are always
        /// ordered by their own values. DevExpress instead orders a field's values by the summary
        /// of the data field named in Field when Field is set.
        /// </summary>
        public PivotSortBySummaryInfo SortBySummaryInfo { get; } = new PivotSortBySummaryInfo();
        public PivotGridAllowedAreas AllowedAreas { get; set; } = PivotGridAllowedAreas.All;
        public RepositoryItem FieldEdit { get; set; }
        public PivotGridFieldOptions Options { get; } = new PivotGridFieldOptions();

        private void Changed() { Owner?.ScheduleRefresh(); }
    }

    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        private readonly PivotGridControl owner;
        internal PivotGridFieldCollection(PivotGridControl owner) { this.owner = owner; }
        public void AddRange(PivotGridField[] fields) { foreach (var f in fields) Add(f); }
        protected override void InsertItem(int index, PivotGridField field)
        {
            base.InsertItem(index, field);
            field.Owner = owner;
            owner.ScheduleRefresh();
        }
    }

    public class PivotGridStyleFormatCondition
    {
        public FormatConditionEnum Condition { get; set; }
        public PivotGridField Field { get; set; }
        public string FieldName { get; set; }
        public object Value1 { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class PivotGridFormatConditionCollection : Collection<PivotGridStyleFormatCondition>
    {
        public void AddRange(PivotGridStyleFormatCondition[] conditions) { foreach (var c in conditions) Add(c); }
    }

    public class PivotGridOptionsView
    {
        public bool ShowFilterHeaders { get; set; } = true;
        public bool ShowColumnGrandTotalHeader { get; set; } = true;
        public bool ShowColumnGrandTotals { get; set; } = true;
        public bool ShowColumnTotals { get; set; } = true;
        public bool ShowRowGrandTotalHeader { get; set; } = true;
        public bool ShowRowGrandTotals { get; set; } = true;
        public bool ShowRowTotals { get; set; } = true;
    }

    public class PivotGridOptionsLayout
    {
        public bool StoreAppearance { get; set; }
    }

    public class PivotGridValueInfo
    {
        internal PivotGridValueInfo(PivotGridField field, object value) { Field = field; Value = value; }
        public PivotGridField Field { get; }
        public object Value { get; }
    }

    public class PivotGridHitInfo
    {
        internal PivotGridHitInfo(PivotGridHitTest hitTest, PivotGridValueInfo valueInfo) { HitTest = hitTest; ValueInfo = valueInfo; }
        public PivotGridHitTest HitTest { get; }
        public PivotGridValueInfo ValueInfo { get; }
    }

    /// <summary>The source rows behind one pivot cell.</summary>
    public class PivotDrillDownDataSource
    {
        private readonly List<PivotDrillDownDataRow> rows;
        internal PivotDrillDownDataSource(List<PivotDrillDownDataRow> rows) { this.rows = rows; }
        public int RowCount { get { return rows.Count; } }
        public PivotDrillDownDataRow this[int index] { get { return rows[index]; } }
    }

    /// <summary>One source row; the field indexer reads and writes the row object's property.</summary>
    public class PivotDrillDownDataRow
    {
        private readonly object row;
        internal PivotDrillDownDataRow(int listSourceRowIndex, object row) { ListSourceRowIndex = listSourceRowIndex; this.row = row; }
        public int ListSourceRowIndex { get; }
        public object this[PivotGridField field]
        {
            get { return PivotGridControl.Property(row, field.FieldName)?.GetValue(row); }
            set
            {
                var pd = PivotGridControl.Property(row, field.FieldName);
                if (pd == null) return;
                Type type = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                pd.SetValue(row, value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
            }
        }
    }

    public class PivotCustomDrawCellEventArgs : EventArgs
    {
        private readonly Func<PivotGridField, object> fieldValue;
        internal PivotCustomDrawCellEventArgs(Graphics graphics, Rectangle bounds, object value, string displayText, Font font, Func<PivotGridField, object> fieldValue)
        {
            this.fieldValue = fieldValue;
            GraphicsCache = new GraphicsCache(graphics);
            Bounds = bounds; Value = value; DisplayText = displayText;
            Appearance.Font = font;
            Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        }
        public GraphicsCache GraphicsCache { get; }
        public Rectangle Bounds { get; }
        public object Value { get; }
        public string DisplayText { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
        /// <summary>The cell's value of a row or column field (null where the cell totals that field).</summary>
        public object GetFieldValue(PivotGridField field) { return fieldValue(field); }
    }
    public delegate void PivotCustomDrawCellEventHandler(object sender, PivotCustomDrawCellEventArgs e);

    public class EditValueChangedEventArgs : EventArgs
    {
        private readonly List<PivotDrillDownDataRow> rows;
        internal EditValueChangedEventArgs(PivotGridField dataField, IEditValueEditor editor, List<PivotDrillDownDataRow> rows)
        {
            DataField = dataField; Editor = editor; this.rows = rows;
        }
        public PivotGridField DataField { get; }
        public IEditValueEditor Editor { get; }
        public PivotDrillDownDataSource CreateDrillDownDataSource() { return new PivotDrillDownDataSource(rows); }
    }
    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);

    /// <summary>
    /// Groups the data source's rows by the visible row fields and column fields (ordered by AreaIndex) and summarizes
    /// each data field per group (Sum unless SummaryType says otherwise), with grand totals as OptionsView allows.
    /// Shown in a DataGridView: one column per row field, then one per column-field value combination and data field.
    /// </summary>
    public class PivotGridControl : Panel, ISupportInitialize, ITableSource
    {
        private sealed class CellData
        {
            public decimal Sum; public int Count; public object Min, Max; public bool Numeric = true;
            public readonly List<int> Rows = new List<int>();
        }
        private sealed class GroupKey
        {
            public string Id; public object[] Values; public string[] Texts; public IComparable[] Sorts;
        }
        private sealed class DataColumn
        {
            public GroupKey ColumnKey; public PivotGridField DataField; public bool GrandTotal;
        }
        /// <summary>A shown row: a detail row (Level = number of row fields), a subtotal of the first Level+1 row values, or the grand total (Key null).</summary>
        private sealed class TableRow
        {
            public GroupKey Key; public int Level; public PivotSummaryType? Summary;
            public string Id { get { return Key == null ? null : Level == Key.Texts.Length ? Key.Id : PrefixId(Key, Level); } }
        }
        private sealed class EditorValue : IEditValueEditor { public object EditValue { get; set; } }

        private readonly DataGridView grid;
        private object dataSource;
        private System.ComponentModel.IBindingList boundList;
        private System.Collections.IList list;
        private bool dirty = true, scheduled, initializing, filling;
        private List<PivotGridField> rowFields = new List<PivotGridField>(), columnFields = new List<PivotGridField>(), dataFields = new List<PivotGridField>();
        private readonly List<TableRow> tableRows = new List<TableRow>();
        private readonly List<DataColumn> columns = new List<DataColumn>();
        private readonly Dictionary<string, CellData> cells = new Dictionary<string, CellData>();
        private static readonly Dictionary<string, PropertyDescriptor> propertyCache = new Dictionary<string, PropertyDescriptor>();

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this);
            grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                RowHeadersVisible = false, BackgroundColor = SystemColors.Window, SelectionMode = DataGridViewSelectionMode.CellSelect,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize };
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.CellPainting += OnCellPainting;
            grid.MouseClick += (s, e) => OnMouseClick(new MouseEventArgs(e.Button, e.Clicks, e.X + grid.Left, e.Y + grid.Top, e.Delta));
            grid.CellMouseClick += OnGridCellMouseClick;
            grid.CellValueChanged += OnGridCellValueChanged;
            grid.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(grid);
        }

        public PivotGridFieldCollection Fields { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// These conditions are stored but never applied when cells are painted. DevExpress applies
        /// a condition's Appearance to the data cells that meet it.
        /// </summary>
        public PivotGridFormatConditionCollection FormatConditions { get; } = new PivotGridFormatConditionCollection();
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public PivotGridOptionsLayout OptionsLayout { get; } = new PivotGridOptionsLayout();
        public Rectangle CustomizationFormBounds { get; set; }
        public event PivotCustomDrawCellEventHandler CustomDrawCell;
        public event EditValueChangedEventHandler EditValueChanged;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (boundList != null) boundList.ListChanged -= OnListChanged;
                dataSource = value;
                list = ListBindingHelper.GetList(value) as System.Collections.IList;
                boundList = list as System.ComponentModel.IBindingList;
                if (boundList != null) boundList.ListChanged += OnListChanged;
                ScheduleRefresh();
            }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; ScheduleRefresh(); }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged || !filling) ScheduleRefresh();
        }

        /// <summary>Recomputes soon (once per burst of changes); readers call EnsureComputed.</summary>
        internal void ScheduleRefresh()
        {
            dirty = true;
            if (initializing || scheduled || !IsHandleCreated) return;
            scheduled = true;
            BeginInvoke(new Action(() => { scheduled = false; EnsureComputed(); }));
        }

        internal void EnsureComputed() { if (dirty) RefreshData(); }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            EnsureComputed();
        }

        internal static PropertyDescriptor Property(object row, string name)
        {
            if (row == null) return null;
            string key = row.GetType().FullName + "|" + name;
            if (row is ICustomTypeDescriptor) return TypeDescriptor.GetProperties(row).Find(name, true);
            lock (propertyCache)
            {
                if (!propertyCache.TryGetValue(key, out var pd)) propertyCache[key] = pd = TypeDescriptor.GetProperties(row).Find(name, true);
                return pd;
            }
        }

        private static bool IsNumber(object v)
        {
            return v is decimal || v is double || v is float || v is int || v is long || v is short || v is byte || v is uint || v is ulong || v is ushort || v is sbyte;
        }

        /// <summary>Group value of a row or column field: date fields with a ValueFormat group by the formatted text (year, month, weekday).</summary>
        private static void GroupValue(PivotGridField field, object value, out string text, out IComparable sort)
        {
            if (value is DBNull) value = null;
            text = field.ValueFormat.Format(value);
            if (value is DateTime d && field.ValueFormat.FormatType == FormatType.DateTime && field.ValueFormat.FormatString.Length > 0)
            {
                string f = field.ValueFormat.FormatString;
                string order = d.ToString(f.Replace("MMMM", "MM").Replace("MMM", "MM").Replace("dddd", "").Replace("ddd", ""));
                sort = (f.Contains("ddd") ? ((int)d.DayOfWeek).ToString() : "") + order;
            }
            else sort = value as IComparable ?? "";
        }

        private static GroupKey MakeKey(List<PivotGridField> fields, object row)
        {
            var key = new GroupKey { Values = new object[fields.Count], Texts = new string[fields.Count], Sorts = new IComparable[fields.Count] };
            for (int i = 0; i < fields.Count; i++)
            {
                key.Values[i] = Property(row, fields[i].FieldName)?.GetValue(row);
                GroupValue(fields[i], key.Values[i], out key.Texts[i], out key.Sorts[i]);
            }
            key.Id = string.Join("\u0001", key.Texts);
            return key;
        }

        private static int CompareKeys(GroupKey a, GroupKey b)
        {
            for (int i = 0; i < a.Sorts.Length; i++)
            {
                int c = a.Sorts[i].GetType() == b.Sorts[i].GetType() ? a.Sorts[i].CompareTo(b.Sorts[i]) : string.CompareOrdinal(a.Texts[i], b.Texts[i]);
                if (c != 0) return c;
            }
            return 0;
        }

        private void Add(string id, object value, int rowIndex)
        {
            if (!cells.TryGetValue(id, out var cell)) cells[id] = cell = new CellData();
            cell.Rows.Add(rowIndex);
            if (value == null || value is DBNull) return;
            cell.Count++;
            if (IsNumber(value)) cell.Sum += Convert.ToDecimal(value); else cell.Numeric = false;
            if (value is IComparable c)
            {
                if (cell.Min == null || (cell.Min.GetType() == value.GetType() && c.CompareTo(cell.Min) < 0)) cell.Min = value;
                if (cell.Max == null || (cell.Max.GetType() == value.GetType() && c.CompareTo(cell.Max) > 0)) cell.Max = value;
            }
        }

        private static object Summary(CellData cell, PivotSummaryType type)
        {
            if (cell == null) return null;
            switch (type)
            {
                case PivotSummaryType.Count: return cell.Count;
                case PivotSummaryType.Average: return cell.Count == 0 || !cell.Numeric ? null : (object)(cell.Sum / cell.Count);
                case PivotSummaryType.Min: return cell.Min;
                case PivotSummaryType.Max: return cell.Max;
                default: return cell.Numeric ? (object)cell.Sum : cell.Count;
            }
        }

        private static string CellId(string rowId, string columnId, PivotGridField dataField)
        {
            return (rowId ?? "\u0002") + "\u0003" + (columnId ?? "\u0002") + "\u0003" + dataField.GetHashCode();
        }

        private List<PivotGridField> AreaFields(PivotArea area)
        {
            return Fields.Where(f => f.Visible && f.Area == area).OrderBy(f => f.AreaIndex).ThenBy(f => Fields.IndexOf(f)).ToList();
        }

        /// <summary>Recomputes the groups and summaries from the data source and refills the table.</summary>
        public void RefreshData()
        {
            dirty = false;
            rowFields = AreaFields(PivotArea.RowArea);
            columnFields = AreaFields(PivotArea.ColumnArea);
            dataFields = AreaFields(PivotArea.DataArea);
            cells.Clear();
            var rowMap = new Dictionary<string, GroupKey>();
            var columnMap = new Dictionary<string, GroupKey>();
            for (int i = 0; list != null && i < list.Count; i++)
            {
                object row = list[i];
                var rk = MakeKey(rowFields, row);
                var ck = MakeKey(columnFields, row);
                if (!rowMap.ContainsKey(rk.Id)) rowMap[rk.Id] = rk;
                if (!columnMap.ContainsKey(ck.Id)) columnMap[ck.Id] = ck;
                foreach (var df in dataFields)
                {
                    object v = Property(row, df.FieldName)?.GetValue(row);
                    Add(CellId(rk.Id, ck.Id, df), v, i);
                    Add(CellId(null, ck.Id, df), v, i);
                    Add(CellId(rk.Id, null, df), v, i);
                    Add(CellId(null, null, df), v, i);
                    for (int level = 0; level < rowFields.Count - 1; level++)
                    {
                        Add(CellId(PrefixId(rk, level), ck.Id, df), v, i);
                        Add(CellId(PrefixId(rk, level), null, df), v, i);
                    }
                }
            }
            var rowKeys = rowMap.Values.ToList();
            rowKeys.Sort(CompareKeys);
            BuildTableRows(rowKeys);
            var columnKeys = columnMap.Values.ToList();
            columnKeys.Sort(CompareKeys);
            columns.Clear();
            foreach (var ck in columnKeys)
                foreach (var df in dataFields) columns.Add(new DataColumn { ColumnKey = ck, DataField = df });
            // Only grand-total columns are added here. Outer column fields never get subtotal
            // columns, and OptionsView.ShowColumnTotals is never read. DevExpress shows a total
            // column for each outer column field value when column totals are enabled.
            if (OptionsView.ShowColumnGrandTotals && columnFields.Count > 0)
                foreach (var df in dataFields.Where(f => f.Options.ShowGrandTotal)) columns.Add(new DataColumn { DataField = df, GrandTotal = true });
            FillGrid();
        }

        private static string PrefixId(GroupKey key, int level) { return level + "\u0004" + string.Join("\u0001", key.Texts.Take(level + 1)); }

        /// <summary>Detail rows in key order, each outer group followed by its subtotal row(s) where totals are shown, then the grand total.</summary>
        private void BuildTableRows(List<GroupKey> rowKeys)
        {
            tableRows.Clear();
            for (int i = 0; i < rowKeys.Count; i++)
            {
                var key = rowKeys[i];
                tableRows.Add(new TableRow { Key = key, Level = rowFields.Count });
                for (int level = rowFields.Count - 2; level >= 0; level--)
                {
                    var field = rowFields[level];
                    if (i + 1 < rowKeys.Count && PrefixId(rowKeys[i + 1], level) == PrefixId(key, level)) continue;
                    if (!OptionsView.ShowRowTotals || !field.Options.ShowTotals || field.TotalsVisibility == PivotTotalsVisibility.None) continue;
                    if (field.TotalsVisibility == PivotTotalsVisibility.CustomTotals)
                        foreach (var total in field.CustomTotals) tableRows.Add(new TableRow { Key = key, Level = level, Summary = total.SummaryType });
                    else tableRows.Add(new TableRow { Key = key, Level = level });
                }
            }
            if (OptionsView.ShowRowGrandTotals && rowFields.Count > 0 && rowKeys.Count > 0) tableRows.Add(new TableRow());
        }

        private void FillGrid()
        {
            filling = true;
            grid.SuspendLayout();
            try
            {
                grid.Rows.Clear();
                grid.Columns.Clear();
                foreach (var rf in rowFields)
                    grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = rf.Caption, ReadOnly = true, Width = rf.Width, SortMode = DataGridViewColumnSortMode.NotSortable, Frozen = true });
                foreach (var dc in columns)
                {
                    var check = dc.DataField.FieldEdit as RepositoryItemCheckEdit;
                    DataGridViewColumn column = check != null && !dc.GrandTotal
                        ? new DataGridViewCheckBoxColumn { ReadOnly = true }
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn { ReadOnly = true };
                    column.HeaderText = HeaderText(dc);
                    column.Width = dc.DataField.Width;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grid.Columns.Add(column);
                }
                if (grid.ColumnCount == 0) return;
                for (int i = 0; i < tableRows.Count; i++)
                {
                    int index = grid.Rows.Add(RowValues(i));
                    if (tableRows[i].Key != null && tableRows[i].Level == rowFields.Count) continue;
                    grid.Rows[index].ReadOnly = true;
                    grid.Rows[index].DefaultCellStyle.Font = new Font(grid.Font, FontStyle.Bold);
                }
            }
            finally
            {
                grid.ResumeLayout();
                filling = false;
            }
        }

        private string HeaderText(DataColumn dc)
        {
            if (dc.GrandTotal) return "Grand Total" + (dataFields.Count > 1 ? " " + dc.DataField.Caption : "");
            var parts = dc.ColumnKey.Texts.ToList();
            if (dataFields.Count > 1 || parts.Count == 0) parts.Add(dc.DataField.Caption);
            return string.Join(" ", parts);
        }

        /// <summary>
        /// Texts and values of table row <paramref name="row"/>. A detail row leaves blank the outer values it shares with the
        /// detail row before it; a subtotal row shows only "value Total" in its field's column.
        /// </summary>
        private object[] RowValues(int row)
        {
            var values = new List<object>();
            var tr = tableRows[row];
            var rk = tr.Key;
            int previous = row - 1;
            while (previous >= 0 && tableRows[previous].Level < rowFields.Count) previous--;
            bool same = previous >= 0 && tableRows[previous].Key != null;
            for (int i = 0; i < rowFields.Count; i++)
            {
                same = same && i < rowFields.Count - 1 && tableRows[previous].Key.Texts[i] == rk?.Texts[i];
                string text = rk == null ? (i == 0 ? "Grand Total" : "")
                    : tr.Level < rowFields.Count ? (i == tr.Level ? rk.Texts[i] + " " + (tr.Summary?.ToString() ?? "Total") : "")
                    : same ? "" : rk.Texts[i];
                values.Add(text);
            }
            foreach (var dc in columns)
            {
                object value = Summary(CellAt(row, dc), tr.Summary ?? dc.DataField.SummaryType);
                bool editable = dc.DataField.FieldEdit is RepositoryItemCheckEdit && !dc.GrandTotal && rk != null && tr.Level == rowFields.Count;
                // Mono paints a check cell only from a bool, so the cell holds whether the value is ValueChecked.
                values.Add(editable ? Equals(value, ((RepositoryItemCheckEdit)dc.DataField.FieldEdit).ValueChecked) : (object)dc.DataField.CellFormat.Format(value));
            }
            return values.ToArray();
        }

        private CellData CellAt(int row, DataColumn dc)
        {
            cells.TryGetValue(CellId(tableRows[row].Id, dc.GrandTotal ? null : dc.ColumnKey.Id, dc.DataField), out var cell);
            return cell;
        }

        private object CellValue(int row, int dataColumn)
        {
            return Summary(CellAt(row, columns[dataColumn]), tableRows[row].Summary ?? columns[dataColumn].DataField.SummaryType);
        }

        private List<PivotDrillDownDataRow> DrillDown(int row, int dataColumn)
        {
            var cell = CellAt(row, columns[dataColumn]);
            return cell == null ? new List<PivotDrillDownDataRow>() : cell.Rows.Select(i => new PivotDrillDownDataRow(i, list[i])).ToList();
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            int dataColumn = e.ColumnIndex - rowFields.Count;
            if (CustomDrawCell == null || e.RowIndex < 0 || dataColumn < 0 || dataColumn >= columns.Count) return;
            var args = new PivotCustomDrawCellEventArgs(e.Graphics, e.CellBounds, CellValue(e.RowIndex, dataColumn), Convert.ToString(e.FormattedValue),
                e.CellStyle.Font, field => FieldValue(field, e.RowIndex, columns[dataColumn]));
            CustomDrawCell(this, args);
            e.Handled = args.Handled;
        }

        private object FieldValue(PivotGridField field, int row, DataColumn dc)
        {
            var tr = tableRows[row];
            int r = rowFields.IndexOf(field), c = columnFields.IndexOf(field);
            if (r >= 0) return tr.Key != null && r <= tr.Level ? tr.Key.Values[r] : null;
            return c >= 0 && !dc.GrandTotal ? dc.ColumnKey.Values[c] : null;
        }

        /// <summary>Toggles an editable check cell (its DataGridView column is read-only).</summary>
        private void OnGridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || !(grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) || grid.Rows[e.RowIndex].ReadOnly) return;
            var cell = grid[e.ColumnIndex, e.RowIndex];
            cell.Value = !(cell.Value is true);
        }

        private void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int dataColumn = e.ColumnIndex - rowFields.Count;
            if (filling || e.RowIndex < 0 || dataColumn < 0 || dataColumn >= columns.Count) return;
            object value = grid[e.ColumnIndex, e.RowIndex].Value;
            var check = columns[dataColumn].DataField.FieldEdit as RepositoryItemCheckEdit;
            var editor = new EditorValue { EditValue = check == null ? value : value is true ? check.ValueChecked : check.ValueUnchecked };
            EditValueChanged?.Invoke(this, new EditValueChangedEventArgs(columns[dataColumn].DataField, editor, DrillDown(e.RowIndex, dataColumn)));
        }

        /// <summary>Value = a column header (column field value) or a row field cell; Cell = a data cell.</summary>
        public PivotGridHitInfo CalcHitInfo(Point point)
        {
            EnsureComputed();
            var hit = grid.HitTest(point.X - grid.Left, point.Y - grid.Top);
            int dataColumn = hit.ColumnIndex - rowFields.Count;
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && dataColumn >= 0 && dataColumn < columns.Count)
            {
                var dc = columns[dataColumn];
                if (dc.GrandTotal || columnFields.Count == 0) return new PivotGridHitInfo(PivotGridHitTest.HeadersArea, null);
                return new PivotGridHitInfo(PivotGridHitTest.Value, new PivotGridValueInfo(columnFields[columnFields.Count - 1], dc.ColumnKey.Values[columnFields.Count - 1]));
            }
            if (hit.Type == DataGridViewHitTestType.Cell && dataColumn < 0 && tableRows[hit.RowIndex].Key != null && hit.ColumnIndex <= tableRows[hit.RowIndex].Level)
                return new PivotGridHitInfo(PivotGridHitTest.Value, new PivotGridValueInfo(rowFields[hit.ColumnIndex], tableRows[hit.RowIndex].Key.Values[hit.ColumnIndex]));
            if (hit.Type == DataGridViewHitTestType.Cell) return new PivotGridHitInfo(PivotGridHitTest.Cell, null);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader) return new PivotGridHitInfo(PivotGridHitTest.HeadersArea, null);
            return new PivotGridHitInfo(PivotGridHitTest.None, null);
        }

        List<string[]> ITableSource.GetTable()
        {
            EnsureComputed();
            var table = new List<string[]> { grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray() };
            foreach (DataGridViewRow row in grid.Rows)
                table.Add(row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)).ToArray());
            return table;
        }

        public void ExportToXls(string filePath) { TableExport.WriteXls(filePath, ((ITableSource)this).GetTable()); }
        public void ExportToPdf(string filePath) { TableExport.WritePdf(filePath, ((ITableSource)this).GetTable()); }

        public void SaveLayoutToXml(string xmlFile)
        {
            // This saves only Name, FieldName, Area, AreaIndex, Visible and SummaryType for each
            // field, and OptionsLayout.StoreAppearance is ignored. DevExpress layouts store many
            // more field and view options.
            new XElement("PivotGridLayout", Fields.Select(f => new XElement("Field",
                new XAttribute("Name", f.Name ?? ""), new XAttribute("FieldName", f.FieldName), new XAttribute("Area", f.Area),
                new XAttribute("AreaIndex", f.AreaIndex), new XAttribute("Visible", f.Visible), new XAttribute("SummaryType", f.SummaryType)))).Save(xmlFile);
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            using (var stream = File.OpenRead(xmlFile)) RestoreLayoutFromStream(stream);
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            foreach (var e in XElement.Load(stream).Elements("Field"))
            {
                string name = (string)e.Attribute("Name"), fieldName = (string)e.Attribute("FieldName");
                var field = Fields.FirstOrDefault(f => !string.IsNullOrEmpty(name) && f.Name == name) ?? Fields.FirstOrDefault(f => f.FieldName == fieldName);
                if (field == null) continue;
                if (e.Attribute("Area") != null) field.Area = (PivotArea)Enum.Parse(typeof(PivotArea), (string)e.Attribute("Area"));
                if (e.Attribute("AreaIndex") != null) field.AreaIndex = (int)e.Attribute("AreaIndex");
                if (e.Attribute("Visible") != null) field.Visible = (bool)e.Attribute("Visible");
                if (e.Attribute("SummaryType") != null) field.SummaryType = (PivotSummaryType)Enum.Parse(typeof(PivotSummaryType), (string)e.Attribute("SummaryType"));
            }
            RefreshData();
        }

        /// <summary>The field list: a dialog to show/hide fields and choose their area and order.</summary>
        public void FieldsCustomization()
        {
            // This opens a modal dialog that applies its changes only on OK, and it does not check
            // AllowedAreas. DevExpress shows the customization form as a non-modal field list,
            // where fields are dragged between the areas it allows.
            using (var form = new Form { Text = "PivotGrid Field List", StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false, MinimizeBox = false, MaximizeBox = false })
            {
                if (CustomizationFormBounds.Width > 0) form.Size = CustomizationFormBounds.Size;
                var table = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
                table.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Show", FillWeight = 20 });
                table.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Field", ReadOnly = true });
                var areaColumn = new DataGridViewComboBoxColumn { HeaderText = "Area", FillWeight = 50 };
                areaColumn.Items.AddRange(Enum.GetNames(typeof(PivotArea)));
                table.Columns.Add(areaColumn);
                table.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Order", FillWeight = 25, ValueType = typeof(int) });
                foreach (var f in Fields) table.Rows.Add(f.Visible, f.Caption, f.Area.ToString(), f.AreaIndex);
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(new Button { Text = "Cancel", DialogResult = DialogResult.Cancel });
                buttons.Controls.Add(ok);
                form.Controls.Add(table);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                if (form.ShowDialog(FindForm()) != DialogResult.OK) return;
                table.EndEdit();
                for (int i = 0; i < Fields.Count; i++)
                {
                    var row = table.Rows[i];
                    Fields[i].Visible = Equals(row.Cells[0].EditedFormattedValue, true);
                    Fields[i].Area = (PivotArea)Enum.Parse(typeof(PivotArea), (string)row.Cells[2].EditedFormattedValue);
                    Fields[i].AreaIndex = int.TryParse(Convert.ToString(row.Cells[3].EditedFormattedValue), out int index) ? index : 0;
                }
                RefreshData();
            }
        }
    }
}
