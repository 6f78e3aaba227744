// Stands in for ComponentOne's C1TrueDBGrid (C1.Win.C1TrueDBGrid), built on the WinForms DataGridView.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1TrueDBGrid
{
    /// <summary>
    /// A DataGridView in virtual mode over a DataView of the bound table. With AllowAddNew the last
    /// line is the add-new row: a DataRow is added only when a value is typed into it.
    /// </summary>
    public class C1TrueDBGrid : DataGridView
    {
        private DataView view;
        private bool allowAddNew;
        private bool filterBar;
        private int lastRow;
        private int lastCol;
        private int[] widthsAtMouseDown;
        private bool editRefused;
        private bool quiet;
        private TextBox filterEditor;
        private C1DataColumn filterColumn;

        public event CancelEventHandler BeforeDelete;
        public event CancelEventHandler BeforeInsert;
        public event ColEventHandler ButtonClick;
        public event ColResizeEventHandler ColResize;
        public event RowColChangeEventHandler RowColChange;
        public event BeforeColEditEventHandler BeforeColEdit;

        public C1TrueDBGrid()
        {
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUpdate = true;
            AllowSort = true;
            AllowFilter = true;
            Columns = new C1DataColumnCollection(this);
            Splits = new SplitCollection(new Split(this));
            SelectedRows = new SelectedRowCollection(this);
            PreviewInfo = new PrintPreviewInfo();
        }

        public new C1DataColumnCollection Columns { get; private set; }
        public SplitCollection Splits { get; private set; }
        public new SelectedRowCollection SelectedRows { get; private set; }
        public PrintPreviewInfo PreviewInfo { get; private set; }
        public bool AllowUpdate { get; set; }
        public bool AllowDelete { get; set; }
        public bool AllowSort { get; set; }
        public bool AllowFilter { get; set; }
        /// <summary>
        /// ColumnFooters down to WrapCellPointer are only stored and change nothing in how this
        /// grid draws or moves, unlike C1TrueDBGrid, which shows footers, sets the row height,
        /// raises row-style fetches and wraps the cell pointer as they say.
        /// </summary>
        public bool ColumnFooters { get; set; }
        public int CaptionHeight { get; set; }
        public CellTipEnum CellTips { get; set; }
        public int CellTipsDelay { get; set; }
        public bool ExtendRightColumn { get; set; }
        public bool FetchRowStyles { get; set; }
        public string GroupByCaption { get; set; }
        public int RowHeight { get; set; }
        public TabActionEnum TabAction { get; set; }
        public bool WrapCellPointer { get; set; }

        public bool AllowAddNew
        {
            get { return allowAddNew; }
            set
            {
                allowAddNew = value;
                UpdateRowCount();
            }
        }

        /// <summary>
        /// The filter bar is the lower half of the column headers; clicking it edits that column's
        /// FilterText.
        /// </summary>
        public bool FilterBar
        {
            get { return filterBar; }
            set
            {
                filterBar = value;
                // Raising the header height from 23 to 44 makes room for the filter half.
                // C1TrueDBGrid instead shows the filter bar as a row of its own below the headers.
                ColumnHeadersHeight = value ? 44 : 23;
                Invalidate();
            }
        }

        /// <summary>
        /// Number of data rows, without the add-new row.
        /// </summary>
        public new int RowCount
        {
            get { return view == null ? 0 : view.Count; }
        }

        /// <summary>
        /// Current row; RowCount is the add-new row.
        /// </summary>
        public int Row
        {
            get { return Math.Max(CurrentCellAddress.Y, 0); }
            set { MoveTo(value); }
        }

        /// <summary>
        /// Here this is the same number as Row, the position in the sorted and filtered view. In
        /// C1TrueDBGrid a bookmark identifies the row in the data source, so the two can differ
        /// once the view is sorted or filtered.
        /// </summary>
        public int Bookmark
        {
            get { return Row; }
            set { Row = value; }
        }

        public bool EditActive
        {
            get { return IsCurrentCellInEditMode; }
            set
            {
                if (value)
                {
                    BeginEdit(true);
                }
                else
                {
                    EndEdit();
                }
            }
        }

        /// <summary>
        /// The DataRowView shown at a row, or null on the add-new row.
        /// </summary>
        public object this[int row]
        {
            get { return view != null && row >= 0 && row < view.Count ? view[row] : null; }
        }

        internal DataGridViewColumnCollection GridColumns
        {
            get { return base.Columns; }
        }

        internal DataTable Table
        {
            get { return view == null ? null : view.Table; }
        }

        /// <summary>
        /// Binds a DataTable, or a DataSet with a table name. Columns already defined stay (always,
        /// when holdFields); a column is added for each field that has none.
        /// </summary>
        public void SetDataBinding(object dataSource, string dataMember, bool holdFields)
        {
            DataTable table = dataSource as DataTable;
            if (dataSource is DataSet)
            {
                table = ((DataSet)dataSource).Tables[dataMember];
            }
            if (view != null)
            {
                view.ListChanged -= View_ListChanged;
            }
            view = table == null ? null : new DataView(table);
            if (!holdFields)
            {
                Columns.Clear();
            }
            if (table != null)
            {
                foreach (DataColumn dc in table.Columns)
                {
                    if (Columns[dc.ColumnName] == null)
                    {
                        // Before the columns that have no field in the table.
                        Columns.Insert(Columns.TakeWhile(c => table.Columns.Contains(c.DataField)).Count(), new C1DataColumn(dc.ColumnName, dc.Caption, dc.DataType));
                    }
                }
                view.ListChanged += View_ListChanged;
            }
            foreach (C1DataColumn column in Columns)
            {
                column.Bind(table);
            }
            UpdateRowCount();
        }

        /// <summary>
        /// Commits the cell being edited to the data row.
        /// </summary>
        public void UpdateData()
        {
            EndEdit();
        }

        /// <summary>
        /// Filters the rows by the columns' FilterText (values beginning with the text).
        /// </summary>
        protected void ApplyFilter()
        {
            if (view == null || !AllowFilter)
            {
                return;
            }
            view.RowFilter = string.Join(" AND ", Columns.Where(c => c.FilterText != "" && c.IsBound)
                .Select(c => "CONVERT([" + c.DataField + "], 'System.String') LIKE '"
                    + Regex.Replace(c.FilterText.Replace("'", "''"), @"[\[\]\*%]", "[$0]") + "*'"));
        }

        internal void FilterChanged()
        {
            ApplyFilter();
            Invalidate();
        }

        internal C1DataColumn ColumnAt(int index)
        {
            return index < 0 ? null : Columns.FirstOrDefault(c => c.GridColumn == base.Columns[index]);
        }

        protected virtual void OnBeforeDelete(CancelEventArgs e)
        {
            BeforeDelete?.Invoke(this, e);
        }

        protected virtual void OnBeforeInsert(CancelEventArgs e)
        {
            BeforeInsert?.Invoke(this, e);
        }

        protected virtual void OnRowColChange(RowColChangeEventArgs e)
        {
            RowColChange?.Invoke(this, e);
        }

        protected virtual void OnBeforeColEdit(BeforeColEditEventArgs e)
        {
            BeforeColEdit?.Invoke(this, e);
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            C1DataColumn column = ColumnAt(e.ColumnIndex);
            if (column != null && column.IsBound && e.RowIndex < RowCount)
            {
                e.Value = view[e.RowIndex][column.DataField];
            }
            else if (column != null && !column.IsBound && column.GridColumn is DataGridViewButtonColumn && e.RowIndex < RowCount)
            {
                e.Value = "...";
            }
            base.OnCellValueNeeded(e);
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            C1DataColumn column = ColumnAt(e.ColumnIndex);
            if (column != null && column.IsBound)
            {
                object value = e.Value;
                if (value == null || (value as string == "" && column.GridColumn.ValueType != typeof(string)))
                {
                    value = DBNull.Value;
                }
                if (e.RowIndex < RowCount)
                {
                    view[e.RowIndex][column.DataField] = value;
                }
                else
                {
                    DataRowView row = view.AddNew();
                    try
                    {
                        row[column.DataField] = value;
                        row.EndEdit();
                    }
                    catch
                    {
                        row.CancelEdit();
                        throw;
                    }
                }
            }
            base.OnCellValuePushed(e);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            base.OnDataError(false, e);
            MessageBox.Show(FindForm(), e.Exception.Message);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            bool addNewRow = e.RowIndex >= RowCount;
            // A message a handler shows lets the key's character through to the grid: it must not start the edit again.
            editRefused = true;
            e.Cancel = !addNewRow && !AllowUpdate;
            if (!e.Cancel)
            {
                BeforeColEditEventArgs args = new BeforeColEditEventArgs();
                OnBeforeColEdit(args);
                e.Cancel = args.Cancel;
            }
            if (!e.Cancel && addNewRow)
            {
                CancelEventArgs args = new CancelEventArgs();
                OnBeforeInsert(args);
                e.Cancel = args.Cancel;
            }
            editRefused = e.Cancel;
            base.OnCellBeginEdit(e);
        }

        /// <summary>
        /// The character and key-up messages of a key would try the edit again after its key-down
        /// message was refused; they are dropped.
        /// </summary>
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            const int WM_KEYDOWN = 0x100;
            const int WM_KEYUP = 0x101;
            const int WM_CHAR = 0x102;
            if (m.Msg == WM_KEYDOWN)
            {
                editRefused = false;
            }
            else if ((m.Msg == WM_CHAR || m.Msg == WM_KEYUP) && editRefused)
            {
                return true;
            }
            return base.ProcessKeyEventArgs(ref m);
        }

        /// <summary>
        /// Creating the window or a new binding context puts the current cell on the first row;
        /// the row set before stays.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            Quietly(() => base.OnHandleCreated(e), true);
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            Quietly(() => base.OnBindingContextChanged(e), true);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!quiet)
            {
                ReportMove();
            }
        }

        /// <summary>
        /// Runs an action that moves the current cell step by step without raising RowColChange
        /// for the steps; restore puts the cell back where it was.
        /// </summary>
        private void Quietly(Action action, bool restore)
        {
            Point cell = CurrentCellAddress;
            quiet = true;
            try
            {
                action();
                if (restore && cell.Y >= 0 && cell.Y < base.RowCount && cell.X < base.Columns.Count && CurrentCellAddress != cell)
                {
                    CurrentCell = base.Rows[cell.Y].Cells[cell.X];
                }
            }
            finally
            {
                quiet = false;
            }
            ReportMove();
        }

        private void ReportMove()
        {
            Point cell = CurrentCellAddress;
            if (cell.Y >= 0 && (cell.Y != lastRow || cell.X != lastCol))
            {
                RowColChangeEventArgs args = new RowColChangeEventArgs(lastRow, lastCol);
                lastRow = cell.Y;
                lastCol = cell.X;
                OnRowColChange(args);
            }
        }

        /// <summary>
        /// Delete removes the current data row when AllowDelete, unless BeforeDelete cancels. A row
        /// that the handler already took out of the table is left alone.
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || IsCurrentCellInEditMode)
            {
                return base.ProcessDataGridViewKey(e);
            }
            if (AllowDelete && Row < RowCount)
            {
                DataRowView row = view[Row];
                CancelEventArgs args = new CancelEventArgs();
                OnBeforeDelete(args);
                if (!args.Cancel && row.Row.RowState != DataRowState.Detached && row.Row.RowState != DataRowState.Deleted)
                {
                    row.Delete();
                }
            }
            return true;
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            C1DataColumn column = ColumnAt(e.ColumnIndex);
            if (column != null && column.GridColumn is DataGridViewButtonColumn && e.RowIndex >= 0 && e.RowIndex < RowCount)
            {
                ButtonClick?.Invoke(this, new ColEventArgs(column.Display));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            widthsAtMouseDown = base.Columns.Cast<DataGridViewColumn>().Select(c => c.Width).ToArray();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// A column the user resized raises ColResize; Cancel puts the old width back.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            for (int i = 0; widthsAtMouseDown != null && i < widthsAtMouseDown.Length && i < base.Columns.Count; i++)
            {
                if (base.Columns[i].Width != widthsAtMouseDown[i])
                {
                    C1DataColumn column = ColumnAt(i);
                    ColResizeEventArgs args = new ColResizeEventArgs(column == null ? null : column.Display);
                    ColResize?.Invoke(this, args);
                    if (args.Cancel)
                    {
                        base.Columns[i].Width = widthsAtMouseDown[i];
                    }
                }
            }
            widthsAtMouseDown = null;
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            C1DataColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || !column.IsBound)
            {
                return;
            }
            if (FilterBar && e.Y > ColumnHeadersHeight / 2)
            {
                EditFilter(column);
            }
            else if (AllowSort)
            {
                bool ascending = column.GridColumn.HeaderCell.SortGlyphDirection != SortOrder.Ascending;
                foreach (DataGridViewColumn c in base.Columns)
                {
                    c.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
                view.Sort = "[" + column.DataField + "]" + (ascending ? " ASC" : " DESC");
                column.GridColumn.HeaderCell.SortGlyphDirection = ascending ? SortOrder.Ascending : SortOrder.Descending;
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (FilterBar && e.RowIndex == -1 && e.ColumnIndex >= 0 && !e.Handled)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
                int half = e.CellBounds.Height / 2;
                Rectangle caption = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y, e.CellBounds.Width - 4, half);
                Rectangle box = new Rectangle(e.CellBounds.X + 1, e.CellBounds.Y + half, e.CellBounds.Width - 3, half - 2);
                TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, caption, e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                e.Graphics.FillRectangle(Brushes.White, box);
                e.Graphics.DrawRectangle(Pens.Gray, box);
                TextRenderer.DrawText(e.Graphics, ColumnAt(e.ColumnIndex)?.FilterText, Font, box, Color.Black, TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            if (allowAddNew && e.RowIndex == RowCount && RowHeadersVisible)
            {
                TextRenderer.DrawText(e.Graphics, "*", Font, new Rectangle(e.RowBounds.X, e.RowBounds.Y, RowHeadersWidth, e.RowBounds.Height), ForeColor);
            }
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            if (filterEditor != null)
            {
                filterEditor.Visible = false;
            }
        }

        private void EditFilter(C1DataColumn column)
        {
            if (filterEditor == null)
            {
                filterEditor = new TextBox { BorderStyle = BorderStyle.FixedSingle, Visible = false };
                filterEditor.TextChanged += (s, e) =>
                {
                    if (filterColumn != null)
                    {
                        filterColumn.FilterText = filterEditor.Text;
                    }
                };
                filterEditor.Leave += (s, e) => filterEditor.Visible = false;
                filterEditor.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                    {
                        Focus();
                    }
                };
                base.Controls.Add(filterEditor);
            }
            filterColumn = null;
            Rectangle header = GetCellDisplayRectangle(column.GridColumn.Index, -1, true);
            filterEditor.Bounds = new Rectangle(header.X + 1, header.Y + header.Height / 2, header.Width - 2, header.Height / 2);
            filterEditor.Text = column.FilterText;
            filterColumn = column;
            filterEditor.Visible = true;
            filterEditor.Focus();
        }

        private void MoveTo(int row)
        {
            row = Math.Min(row, base.RowCount - 1);
            int col = CurrentCellAddress.X >= 0 ? CurrentCellAddress.X : base.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index).DefaultIfEmpty(-1).First();
            if (row >= 0 && col >= 0)
            {
                CurrentCell = base.Rows[row].Cells[col];
            }
        }

        private void View_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            UpdateRowCount();
        }

        internal void UpdateRowCount()
        {
            if (base.Columns.Count > 0)
            {
                int count = view == null ? 0 : view.Count + (allowAddNew ? 1 : 0);
                if (base.RowCount != count)
                {
                    Quietly(() => base.RowCount = count, false);
                }
            }
            Invalidate();
        }
    }
}
