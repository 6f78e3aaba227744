// Stands in for ComponentOne's Split, SplitCollection and C1DisplayColumnCollection (C1.Win.C1TrueDBGrid); the grid has one split.
namespace C1.Win.C1TrueDBGrid
{
    public class Split
    {
        internal Split(C1TrueDBGrid grid)
        {
            DisplayColumns = new C1DisplayColumnCollection(grid);
        }

        public C1DisplayColumnCollection DisplayColumns { get; private set; }
    }

    public class SplitCollection
    {
        private readonly Split split;

        internal SplitCollection(Split split)
        {
            this.split = split;
        }

        public Split this[int index]
        {
            get { return index == 0 ? split : null; }
        }
    }

    public class C1DisplayColumnCollection
    {
        private readonly C1TrueDBGrid grid;

        internal C1DisplayColumnCollection(C1TrueDBGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// The display column of a field; null if the grid has no such column.
        /// </summary>
        public C1DisplayColumn this[string name]
        {
            get
            {
                C1DataColumn column = grid.Columns[name];
                return column == null ? null : column.Display;
            }
        }
    }
}
