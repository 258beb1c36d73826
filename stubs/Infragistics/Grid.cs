// Stand-in for Infragistics grid (not available here): a DataGridView bound to a DataView, with caption, value lists, button and check cells, and a totals line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum ColumnStyle { Default, Edit, EditButton, Button, CheckBox }
    public enum SummaryType { Sum, Custom }
    public enum SummaryPosition { Left, Right, UseSummaryPositionColumn }

    public class UltraGrid : Control, ISupportInitialize
    {
        // Mono's DataGridView mishandles its own new row on a bound list (it adds stray rows), so rows are added by the "+" button instead,
        // shown, as the control's add-row, only where the layout allows adding (Override.AllowAddNew True).
        internal readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, BindingContext = new BindingContext() };
        internal readonly Button add = new Button { Text = "+", Bounds = new Rectangle(0, 0, 40, 22), Visible = false };
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
        readonly Label totals = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleLeft };
        readonly ComboBox combo = new ComboBox { Visible = false };
        UltraGridCell comboCell;
        DataView view;
        internal readonly Dictionary<object, UltraGridRow> rows = new Dictionary<object, UltraGridRow>();
        internal bool busy;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
            Controls.Add(dgv);
            Controls.Add(caption);
            Controls.Add(totals);
            Controls.Add(combo);
            dgv.Controls.Add(add);
            add.Click += AddRow;
            dgv.CellFormatting += Formatting;
            dgv.CellBeginEdit += BeginEdit;
            dgv.CellValueChanged += (s, e) =>
            {
                if (busy || e.RowIndex < 0) return;
                UltraGridCell cell = Cell(e.RowIndex, e.ColumnIndex);
                if (!cell.Column.bound) cell.Column.store[cell.Row.Key] = dgv[e.ColumnIndex, e.RowIndex].Value;
                RaiseAfterCellUpdate(cell);
            };
            dgv.CellMouseClick += MouseClicked;
            dgv.CellPainting += Painting;
            dgv.Scroll += (s, e) => CommitCombo(-1);
            combo.SelectionChangeCommitted += (s, e) => CommitCombo(combo.SelectedIndex);
            combo.Leave += (s, e) => CommitCombo(-1);
            combo.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) CommitCombo(-1);
                if (e.KeyCode == Keys.Escape) { comboCell = null; combo.Visible = false; dgv.Focus(); }
            };
        }

        /// <summary>
        /// Setting this binds nothing here, and the data loads only in DataBind. UltraGrid binds as
        /// soon as DataSource is set.
        /// </summary>
        public object DataSource { get; set; }
        public UltraGridLayout DisplayLayout { get; }
        public RowsCollection Rows { get; }
        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event CellEventHandler AfterCellUpdate;
        public event CellEventHandler ClickCellButton;

        public override string Text
        {
            get { return caption.Text; }
            set { caption.Text = value; caption.Visible = !string.IsNullOrEmpty(value); }
        }

        public UltraGridRow ActiveRow
        {
            get { return dgv.CurrentRow == null ? null : UltraGridRow.Of(this, dgv.CurrentRow); }
            set { dgv.CurrentCell = value.row.Cells.Cast<DataGridViewCell>().First(c => c.Visible); }
        }

        internal UltraGridBand Band { get { return DisplayLayout.Bands[0]; } }

        // Band 0's columns follow the view's table (kept by key), then InitializeLayout, the columns, InitializeRow per row.
        public void DataBind()
        {
            if (view != null) view.ListChanged -= ListChanged;
            // Only a DataView is accepted here, and any other source throws on this cast.
            // UltraGrid also binds DataSets, DataTables and lists.
            view = (DataView)DataSource;
            // Only one band is ever made here, so a table's child relations get no bands.
            // UltraGrid shows each child relation as a child band.
            if (DisplayLayout.Bands.Count == 0) DisplayLayout.Bands.list.Add(new UltraGridBand(this));
            List<UltraGridColumn> columns = Band.Columns.list;
            foreach (UltraGridColumn c in columns.Where(c => c.bound && !view.Table.Columns.Contains(c.Key)).ToList())
            {
                columns.Remove(c);
                dgv.Columns.Remove(c.column);
            }
            foreach (DataColumn dc in view.Table.Columns)
                if (!Band.Columns.Exists(dc.ColumnName)) columns.Add(new UltraGridColumn(Band, dc.ColumnName, true));
            foreach (UltraGridColumn c in columns) c.store.Clear();
            rows.Clear();
            if (InitializeLayout != null) InitializeLayout(this, new InitializeLayoutEventArgs(DisplayLayout));
            foreach (UltraGridColumn c in columns) c.Apply();
            dgv.DataSource = view;
            add.Visible = DisplayLayout.Override.AllowAddNew == DefaultableBoolean.True;
            view.ListChanged += ListChanged;
            InitRows();
            UpdateTotals();
        }

        // Commits the cell being edited and the current row's edit into the data.
        public void UpdateData()
        {
            CommitCombo(-1);
            dgv.EndEdit();
            if (view != null && dgv.CurrentRow != null)
                ((CurrencyManager)dgv.BindingContext[view]).EndCurrentEdit();
        }

        public void BeginInit() { }
        public void EndInit() { }

        void ListChanged(object sender, ListChangedEventArgs e)
        {
            // InitializeRow runs again only on a reset here, so an added or changed row gets no
            // InitializeRow. UltraGrid raises it for each new row and again when a row's values
            // change.
            if (e.ListChangedType == ListChangedType.Reset) InitRows();
            UpdateTotals();
        }

        void InitRows()
        {
            if (InitializeRow != null)
                foreach (UltraGridRow row in Rows) InitializeRow(this, new InitializeRowEventArgs(row));
            dgv.Invalidate();
        }

        internal void UpdateTotals()
        {
            if (DisplayLayout.Bands.Count == 0) return;
            List<SummarySettings> summaries = Band.Summaries.list;
            totals.Text = string.Join("    ", summaries.Select(s => s.SummaryText).ToArray());
            totals.Visible = summaries.Count > 0;
        }

        internal void RaiseAfterCellUpdate(UltraGridCell cell)
        {
            if (AfterCellUpdate != null) AfterCellUpdate(this, new CellEventArgs(cell));
        }

        UltraGridColumn Column(int index) { return Band.Columns[dgv.Columns[index].Name]; }
        UltraGridCell Cell(int row, int column) { return new UltraGridCell(UltraGridRow.Of(this, dgv.Rows[row]), Column(column)); }

        // The row's Appearance.BackColor colours it; value list cells show the display text; unbound cells show the stand-in's own store.
        void Formatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            UltraGridCell cell = Cell(e.RowIndex, e.ColumnIndex);
            if (!cell.Row.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = cell.Row.Appearance.BackColor;
            if (cell.Column.Style == ColumnStyle.Button) return;
            if (!cell.Column.bound)
            {
                // Mono's check box cell paints its own Value, so the cell gets the stored value too.
                e.Value = cell.Value;
                DataGridViewCell c = dgv[e.ColumnIndex, e.RowIndex];
                if (!Equals(c.Value, e.Value)) { busy = true; c.Value = e.Value; busy = false; }
            }
            else if (cell.Column.ValueList != null) e.Value = cell.Text;
            else return;
            e.FormattingApplied = true;
        }

        // A value list cell of a data row is edited in a drop-down combo laid over the cell.
        void BeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            UltraGridColumn column = Column(e.ColumnIndex);
            if (column.ValueList == null) return;
            e.Cancel = true;
            comboCell = Cell(e.RowIndex, e.ColumnIndex);
            combo.Items.Clear();
            foreach (ValueListItem item in column.ValueList.ValueListItems) combo.Items.Add(item.DisplayText);
            combo.Text = comboCell.Text;
            Rectangle r = dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            combo.SetBounds(dgv.Left + r.X, dgv.Top + r.Y, r.Width, r.Height);
            combo.Visible = true;
            combo.BringToFront();
            combo.Focus();
        }

        // Adds an empty row to the view and starts editing it.
        void AddRow(object sender, EventArgs e)
        {
            DataRow added = view.Table.NewRow();
            view.Table.Rows.Add(added);
            DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem).Row == added);
            dgv.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            dgv.BeginEdit(true);
        }

        // index: the picked item, or -1 to take the combo's text (an item's text gives its data value).
        void CommitCombo(int index)
        {
            UltraGridCell cell = comboCell;
            if (cell == null) return;
            comboCell = null;
            combo.Visible = false;
            ValueList list = cell.Column.ValueList;
            object value = index < 0 ? list.ValueOf(combo.Text) : list.ValueListItems[index].DataValue;
            if (Convert.ToString(value) != Convert.ToString(cell.Value)) cell.Value = value;
            dgv.Focus();
        }

        // Button cells and the "..." of EditButton cells raise ClickCellButton; a click on a check cell toggles it.
        void MouseClicked(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            UltraGridCell cell = Cell(e.RowIndex, e.ColumnIndex);
            ColumnStyle style = cell.Column.Style;
            if (style == ColumnStyle.Button || style == ColumnStyle.EditButton && e.X >= dgv.Columns[e.ColumnIndex].Width - 18)
            {
                dgv.EndEdit();
                if (ClickCellButton != null) ClickCellButton(this, new CellEventArgs(cell));
            }
            else if (style == ColumnStyle.CheckBox && !dgv.ReadOnly)
                cell.Value = !true.Equals(cell.Value);
        }

        void Painting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || Column(e.ColumnIndex).Style != ColumnStyle.EditButton) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            Rectangle b = new Rectangle(e.CellBounds.Right - 18, e.CellBounds.Y + 2, 16, e.CellBounds.Height - 5);
            ControlPaint.DrawButton(e.Graphics, b, ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, "...", dgv.Font, b, Color.Black);
            e.Handled = true;
        }
    }

    public class UltraGridLayout
    {
        internal UltraGridLayout(UltraGrid grid) { Override = new UltraGridOverride(grid); }
        public BandsCollection Bands { get; } = new BandsCollection();
        public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
        public UltraGridOverride Override { get; }
    }

    public class UltraGridOverride
    {
        readonly UltraGrid grid;
        readonly DataGridView dgv;
        DefaultableBoolean delete, update, addNew;
        internal UltraGridOverride(UltraGrid grid) { this.grid = grid; dgv = grid.dgv; }

        public DefaultableBoolean AllowDelete
        {
            get { return delete; }
            set { delete = value; dgv.AllowUserToDeleteRows = value != DefaultableBoolean.False; }
        }

        public DefaultableBoolean AllowUpdate
        {
            get { return update; }
            set { update = value; dgv.ReadOnly = value == DefaultableBoolean.False; }
        }

        public DefaultableBoolean AllowAddNew
        {
            get { return addNew; }
            set { addNew = value; grid.add.Visible = value == DefaultableBoolean.True && dgv.DataSource != null; }
        }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        internal readonly List<UltraGridBand> list = new List<UltraGridBand>();
        public UltraGridBand this[int index] { get { return list[index]; } }
        public int Count { get { return list.Count; } }
        public IEnumerator<UltraGridBand> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class UltraGridBand
    {
        internal readonly UltraGrid grid;

        internal UltraGridBand(UltraGrid grid)
        {
            this.grid = grid;
            Columns = new ColumnsCollection(this);
            Summaries = new SummarySettingsCollection(this);
        }

        public ColumnsCollection Columns { get; }
        public SummarySettingsCollection Summaries { get; }
    }

    public class ColumnsCollection : IEnumerable
    {
        readonly UltraGridBand band;
        internal readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
        internal ColumnsCollection(UltraGridBand band) { this.band = band; }

        /// <summary>
        /// A key that is not a column gives null here, unlike UltraGrid, which throws.
        /// </summary>
        public UltraGridColumn this[string key] { get { return list.Find(c => c.Key == key); } }
        public bool Exists(string key) { return this[key] != null; }
        public int Count { get { return list.Count; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

        // An unbound column; its values are kept by the stand-in per data row.
        public UltraGridColumn Add(string key)
        {
            UltraGridColumn column = new UltraGridColumn(band, key, false);
            list.Add(column);
            if (band.grid.dgv.DataSource != null) column.Apply();
            return column;
        }
    }

    public class UltraGridColumn
    {
        readonly UltraGridBand band;
        internal readonly bool bound;
        internal readonly Dictionary<object, object> store = new Dictionary<object, object>();
        internal DataGridViewColumn column;
        ValueList valueList;
        ColumnStyle style;
        bool hidden;
        int width;
        string caption;

        internal UltraGridColumn(UltraGridBand band, string key, bool bound)
        {
            this.band = band;
            this.bound = bound;
            Key = key;
        }

        public string Key { get; }
        public ValueList ValueList { get { return valueList; } set { valueList = value; Refresh(); } }
        public ColumnStyle Style { get { return style; } set { style = value; Refresh(); } }
        public bool Hidden { get { return hidden; } set { hidden = value; Refresh(); } }
        public int Width { get { return column == null ? width : column.Width; } set { width = value; Refresh(); } }
        public string Caption { get { return caption ?? Key; } set { caption = value; Refresh(); } }

        void Refresh()
        {
            if (column != null) Apply();
        }

        // Makes (or remakes, when the style changed) the DataGridView column and sets its header, visibility and width.
        internal void Apply()
        {
            DataGridView dgv = band.grid.dgv;
            Type type = style == ColumnStyle.CheckBox ? typeof(DataGridViewCheckBoxColumn) : style == ColumnStyle.Button ? typeof(DataGridViewButtonColumn) : typeof(DataGridViewTextBoxColumn);
            if (column == null || column.GetType() != type)
            {
                DataGridViewColumn c = (DataGridViewColumn)Activator.CreateInstance(type);
                c.Name = Key;
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (bound) c.DataPropertyName = Key;
                if (style == ColumnStyle.CheckBox) c.ReadOnly = true;
                if (column == null) dgv.Columns.Add(c);
                else
                {
                    int index = column.Index;
                    dgv.Columns.RemoveAt(index);
                    dgv.Columns.Insert(index, c);
                }
                column = c;
            }
            column.HeaderText = Caption;
            column.Visible = !hidden;
            if (width > 0) column.Width = width;
            DataGridViewButtonColumn button = column as DataGridViewButtonColumn;
            if (button != null)
            {
                button.Text = Caption;
                button.UseColumnTextForButtonValue = true;
            }
        }
    }

    public class RowsCollection : IEnumerable
    {
        readonly UltraGrid grid;
        internal RowsCollection(UltraGrid grid) { this.grid = grid; }

        public int Count
        {
            get { return grid.dgv.Rows.Count; }
        }

        public UltraGridRow this[int index] { get { return UltraGridRow.Of(grid, grid.dgv.Rows[index]); } }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return this[i];
        }
    }

    public class UltraGridRow
    {
        internal readonly UltraGrid grid;
        internal DataGridViewRow row;

        UltraGridRow(UltraGrid grid)
        {
            this.grid = grid;
            Cells = new CellsCollection(this);
        }

        // One wrapper per data row until the next DataBind (the DataGridView may remake its rows), so Appearance lasts.
        internal static UltraGridRow Of(UltraGrid grid, DataGridViewRow row)
        {
            DataRowView v = row.DataBoundItem as DataRowView;
            object key = v == null ? (object)row : v.Row;
            UltraGridRow r;
            if (!grid.rows.TryGetValue(key, out r)) grid.rows[key] = r = new UltraGridRow(grid) { Key = key };
            r.row = row;
            return r;
        }

        public CellsCollection Cells { get; }
        public Appearance Appearance { get; } = new Appearance();
        public int Index { get { return row.Index; } }
        public object ListObject { get { return row.DataBoundItem; } }

        // Its DataRow (the DataGridViewRow when unbound): the key of its unbound values.
        internal object Key { get; private set; }
    }

    public class CellsCollection
    {
        readonly UltraGridRow row;
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        /// <summary>
        /// An unknown key gives a cell whose Column is null here, where UltraGrid throws.
        /// </summary>
        public UltraGridCell this[string key] { get { return new UltraGridCell(row, row.grid.Band.Columns[key]); } }
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridColumn Column { get; }
        public UltraGridRow Row { get; }

        public object Value
        {
            get
            {
                object value;
                if (Column.bound) return ((DataRowView)Row.ListObject)[Column.Key];
                if (Column.store.TryGetValue(Row.Key, out value)) return value;
                return Column.Style == ColumnStyle.CheckBox ? (object)false : null;
            }
            set
            {
                UltraGrid grid = Row.grid;
                grid.busy = true;
                try
                {
                    if (Column.bound) ((DataRowView)Row.ListObject).Row[Column.Key] = value ?? DBNull.Value;
                    else Column.store[Row.Key] = value;
                }
                finally { grid.busy = false; }
                grid.dgv.InvalidateRow(Row.Index);
                grid.RaiseAfterCellUpdate(this);
            }
        }

        public string Text
        {
            get { return (Column.ValueList == null ? null : Column.ValueList.TextOf(Value)) ?? Convert.ToString(Value); }
        }
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        internal InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        internal InitializeRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public interface ICustomSummaryCalculator
    {
        void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows);
        void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row);
        object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows);
    }

    public class SummarySettingsCollection
    {
        readonly UltraGridBand band;
        internal readonly List<SummarySettings> list = new List<SummarySettings>();
        internal SummarySettingsCollection(UltraGridBand band) { this.band = band; }

        public int Count { get { return list.Count; } }
        public SummarySettings this[int index] { get { return list[index]; } }

        /// <summary>
        /// summaryPosition and summaryPositionColumn are ignored here, and every summary goes into
        /// the one totals line under the grid. UltraGrid shows each summary at its given position
        /// or under its column.
        /// </summary>
        public SummarySettings Add(SummaryType summaryType, ICustomSummaryCalculator customSummaryCalculator, UltraGridColumn sourceColumn, SummaryPosition summaryPosition, UltraGridColumn summaryPositionColumn)
        {
            SummarySettings s = new SummarySettings(band, summaryType, customSummaryCalculator, sourceColumn);
            list.Add(s);
            band.grid.UpdateTotals();
            return s;
        }

        public SummarySettings Add(SummaryType summaryType, UltraGridColumn sourceColumn, SummaryPosition summaryPosition)
        {
            return Add(summaryType, null, sourceColumn, summaryPosition, null);
        }
    }

    public class SummarySettings
    {
        readonly UltraGridBand band;
        readonly SummaryType type;
        readonly ICustomSummaryCalculator calculator;
        string displayFormat;

        internal SummarySettings(UltraGridBand band, SummaryType type, ICustomSummaryCalculator calculator, UltraGridColumn sourceColumn)
        {
            this.band = band;
            this.type = type;
            this.calculator = calculator;
            SourceColumn = sourceColumn;
        }

        public UltraGridColumn SourceColumn { get; }
        public string DisplayFormat { get { return displayFormat; } set { displayFormat = value; band.grid.UpdateTotals(); } }
        public string SummaryText { get { return string.Format(DisplayFormat ?? "{0}", Value); } }

        // Sum: the source column's decimal values (DBNull = 0) over the rows; Custom: the calculator's Begin, Aggregate per row, End.
        public object Value
        {
            get
            {
                RowsCollection rows = band.grid.Rows;
                if (type == SummaryType.Sum)
                {
                    decimal sum = 0;
                    foreach (UltraGridRow row in rows)
                    {
                        object v = row.Cells[SourceColumn.Key].Value;
                        if (v != DBNull.Value) sum += Convert.ToDecimal(v);
                    }
                    return sum;
                }
                calculator.BeginCustomSummary(this, rows);
                foreach (UltraGridRow row in rows) calculator.AggregateCustomSummary(this, row);
                return calculator.EndCustomSummary(this, rows);
            }
        }
    }
}
