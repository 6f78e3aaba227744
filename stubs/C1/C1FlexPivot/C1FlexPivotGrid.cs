// Stands in for ComponentOne's C1FlexPivotGrid (C1.Win.C1FlexPivot): a read-only grid of the page's table.
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace C1.Win.C1FlexPivot
{
    public class C1FlexPivotGrid : DataGridView
    {
        private bool allowSorting = true;

        public C1FlexPivotGrid()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
        }

        /// <summary>
        /// Columns lets the user drag columns to another place.
        /// </summary>
        public AllowDraggingEnum AllowDragging
        {
            get { return AllowDraggingEnum.Columns; }
            set { AllowUserToOrderColumns = value == AllowDraggingEnum.Columns; }
        }

        /// <summary>
        /// Lets a click on a column header sort by that column.
        /// </summary>
        public bool AllowSorting
        {
            get { return allowSorting; }
            set
            {
                allowSorting = value;
                foreach (DataGridViewColumn column in Columns)
                {
                    column.SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            e.Column.SortMode = allowSorting ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
        }
    }
}
