// Stands in for ComponentOne's C1FlexGrid (C1.Win.C1FlexGrid), built on the WinForms DataGridView.
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// A grid showing its DataSource. ColumnInfo and StyleInfo (the designer's layout strings) are
    /// kept as given, not parsed.
    /// </summary>
    public class C1FlexGrid : DataGridView
    {
        public C1FlexGrid()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            EnableHeadersVisualStyles = false;
            Styles = new CellStyleCollection(ApplyStyles);
            Tree = new GridTree();
        }

        public CellStyleCollection Styles { get; private set; }
        public GridTree Tree { get; private set; }
        /// <summary>
        /// AllowMerging, AllowResizing, KeyActionTab and ShowCursor are only stored and change
        /// nothing in this grid, unlike C1FlexGrid, which acts on each of them.
        /// </summary>
        public AllowMergingEnum AllowMerging { get; set; }
        public AllowResizingEnum AllowResizing { get; set; }
        public string ColumnInfo { get; set; }
        public string StyleInfo { get; set; }
        public KeyActionEnum KeyActionTab { get; set; }
        public bool ShowCursor { get; set; }

        public bool AllowEditing
        {
            get { return !ReadOnly; }
            set { ReadOnly = !value; }
        }

        public AllowSortingEnum AllowSorting { get; set; }

        /// <summary>
        /// The getter always gives Cell and the setter ignores its value and forces cell selection,
        /// unlike C1FlexGrid, which keeps and uses the mode it is given.
        /// </summary>
        public new SelectionModeEnum SelectionMode
        {
            get { return SelectionModeEnum.Cell; }
            set { base.SelectionMode = DataGridViewSelectionMode.CellSelect; }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            // AllowSorting has no value but None.
            e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        protected override void OnCurrentCellChanged(System.EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            Invalidate();
        }

        /// <summary>
        /// The header of the current cell's column takes the SelectedColumnHeader colour.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0 && e.ColumnIndex == CurrentCellAddress.X && !Styles.SelectedColumnHeader.BackColor.IsEmpty)
            {
                e.CellStyle.BackColor = Styles.SelectedColumnHeader.BackColor;
            }
            base.OnCellPainting(e);
        }

        private void ApplyStyles()
        {
            if (!Styles.EmptyArea.BackColor.IsEmpty)
            {
                BackgroundColor = Styles.EmptyArea.BackColor;
            }
            foreach (DataGridViewCellStyle header in new[] { ColumnHeadersDefaultCellStyle, RowHeadersDefaultCellStyle })
            {
                if (!Styles.Fixed.BackColor.IsEmpty)
                {
                    header.BackColor = Styles.Fixed.BackColor;
                }
                if (!Styles.Fixed.ForeColor.IsEmpty)
                {
                    header.ForeColor = Styles.Fixed.ForeColor;
                }
            }
            Invalidate();
        }
    }
}
