// Stands in for ComponentOne's C1DataColumnCollection (C1.Win.C1TrueDBGrid), kept in step with the grid's columns.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace C1.Win.C1TrueDBGrid
{
    public class C1DataColumnCollection : Collection<C1DataColumn>
    {
        private readonly C1TrueDBGrid grid;

        internal C1DataColumnCollection(C1TrueDBGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// The column of a field (or, failing that, of a caption); null if there is none.
        /// </summary>
        public C1DataColumn this[string name]
        {
            get
            {
                return this.FirstOrDefault(c => string.Equals(c.DataField, name, StringComparison.OrdinalIgnoreCase))
                    ?? this.FirstOrDefault(c => string.Equals(c.Caption, name, StringComparison.OrdinalIgnoreCase));
            }
        }

        protected override void InsertItem(int index, C1DataColumn item)
        {
            base.InsertItem(index, item);
            item.Grid = grid;
            grid.GridColumns.Insert(Math.Min(index, grid.GridColumns.Count), item.GridColumn);
            item.Bind(grid.Table);
            grid.UpdateRowCount();
        }

        protected override void RemoveItem(int index)
        {
            grid.GridColumns.Remove(this[index].GridColumn);
            this[index].Grid = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            grid.GridColumns.Clear();
            foreach (C1DataColumn column in this)
            {
                column.Grid = null;
            }
            base.ClearItems();
        }
    }
}
