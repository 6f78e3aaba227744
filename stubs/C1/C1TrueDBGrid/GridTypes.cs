// Stands in for ComponentOne's small C1TrueDBGrid types (C1.Win.C1TrueDBGrid): event arguments, handlers, enums,
// the selected-row collection and the print preview settings.
using System;

namespace C1.Win.C1TrueDBGrid
{
    public delegate void CancelEventHandler(object sender, CancelEventArgs e);
    public delegate void ColEventHandler(object sender, ColEventArgs e);
    public delegate void ColResizeEventHandler(object sender, ColResizeEventArgs e);
    public delegate void RowColChangeEventHandler(object sender, RowColChangeEventArgs e);
    public delegate void BeforeColEditEventHandler(object sender, BeforeColEditEventArgs e);

    /// <summary>
    /// Only Floating is defined in this stub, while the library's CellTipEnum also has other
    /// cell-tip modes, such as NoCellTips.
    /// </summary>
    public enum CellTipEnum
    {
        Floating,
    }

    public enum TabActionEnum
    {
        GridNavigation,
    }

    public class CancelEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class BeforeColEditEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class ColEventArgs : EventArgs
    {
        public ColEventArgs(C1DisplayColumn column)
        {
            Column = column;
        }

        public C1DisplayColumn Column { get; private set; }
    }

    public class ColResizeEventArgs : EventArgs
    {
        public ColResizeEventArgs(C1DisplayColumn column)
        {
            Column = column;
        }

        public C1DisplayColumn Column { get; private set; }
        public bool Cancel { get; set; }
    }

    public class RowColChangeEventArgs : EventArgs
    {
        public RowColChangeEventArgs(int lastRow, int lastCol)
        {
            LastRow = lastRow;
            LastCol = lastCol;
        }

        public int LastRow { get; private set; }
        public int LastCol { get; private set; }
    }

    /// <summary>
    /// In this stub only Clear exists, and it goes to the grid's ClearSelection; the library's
    /// collection also holds, adds and indexes the selected rows.
    /// </summary>
    public class SelectedRowCollection
    {
        private readonly C1TrueDBGrid grid;

        internal SelectedRowCollection(C1TrueDBGrid grid)
        {
            this.grid = grid;
        }

        public void Clear()
        {
            grid.ClearSelection();
        }
    }

    public class PrintPreviewInfo
    {
        public System.Drawing.Point Location { get; set; }
        public System.Drawing.Size Size { get; set; }
        public double ZoomFactor { get; set; }
    }
}
