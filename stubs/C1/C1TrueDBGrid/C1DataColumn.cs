// Stands in for ComponentOne's C1DataColumn (C1.Win.C1TrueDBGrid): a grid column bound to a field.
using System;
using System.Data;
using System.Windows.Forms;

namespace C1.Win.C1TrueDBGrid
{
    public class C1DataColumn
    {
        private string filterText = "";
        private DataTable table;

        public C1DataColumn()
            : this(new DataGridViewTextBoxColumn())
        {
        }

        internal C1DataColumn(string dataField, string caption, Type type)
            : this(type == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn())
        {
            DataField = dataField;
            Caption = caption;
        }

        private C1DataColumn(DataGridViewColumn column)
        {
            GridColumn = column;
            column.SortMode = DataGridViewColumnSortMode.Programmatic;
            Display = new C1DisplayColumn(this);
        }

        internal DataGridViewColumn GridColumn { get; private set; }
        internal C1DisplayColumn Display { get; private set; }
        internal C1TrueDBGrid Grid { get; set; }

        internal bool IsBound
        {
            get { return table != null && table.Columns.Contains(DataField); }
        }

        public string DataField
        {
            get { return GridColumn.DataPropertyName; }
            set
            {
                GridColumn.DataPropertyName = value;
                GridColumn.Name = value;
            }
        }

        public string Caption
        {
            get { return GridColumn.HeaderText; }
            set { GridColumn.HeaderText = value; }
        }

        public string FilterText
        {
            get { return filterText; }
            set
            {
                filterText = value ?? "";
                if (Grid != null)
                {
                    Grid.FilterChanged();
                }
            }
        }

        internal void Bind(DataTable boundTable)
        {
            table = boundTable;
            if (IsBound)
            {
                GridColumn.ValueType = table.Columns[DataField].DataType;
            }
        }

        /// <summary>
        /// Swaps the grid column for a button column, or back to a text column.
        /// </summary>
        internal void SetButton(bool button)
        {
            if (button == GridColumn is DataGridViewButtonColumn)
            {
                return;
            }
            DataGridViewColumn old = GridColumn;
            DataGridViewColumn column = button ? (DataGridViewColumn)new DataGridViewButtonColumn() : new DataGridViewTextBoxColumn();
            column.Name = old.Name;
            column.DataPropertyName = old.DataPropertyName;
            column.HeaderText = old.HeaderText;
            column.ValueType = old.ValueType;
            column.Width = old.Width;
            column.Visible = old.Visible;
            column.ReadOnly = old.ReadOnly;
            column.SortMode = DataGridViewColumnSortMode.Programmatic;
            GridColumn = column;
            if (old.DataGridView != null)
            {
                DataGridView grid = old.DataGridView;
                int index = old.Index;
                grid.Columns.RemoveAt(index);
                grid.Columns.Insert(index, column);
                column.Frozen = old.Frozen;
            }
        }
    }
}
