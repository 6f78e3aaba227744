// Stands in for ComponentOne's CellStyle and CellStyleCollection (C1.Win.C1FlexGrid): the colours the grid paints with.
using System;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public class CellStyle
    {
        private readonly Action changed;
        private Color backColor;
        private Color foreColor;

        internal CellStyle(Action changed)
        {
            this.changed = changed;
        }

        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                changed();
            }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set
            {
                foreColor = value;
                changed();
            }
        }
    }

    /// <summary>
    /// EmptyArea is the background, Fixed the headers, SelectedColumnHeader the current column's
    /// header. The grid shows no footer row, so Footer is only kept.
    /// </summary>
    public class CellStyleCollection
    {
        internal CellStyleCollection(Action changed)
        {
            EmptyArea = new CellStyle(changed);
            Fixed = new CellStyle(changed);
            SelectedColumnHeader = new CellStyle(changed);
            Footer = new CellStyle(changed);
        }

        public CellStyle EmptyArea { get; private set; }
        public CellStyle Fixed { get; private set; }
        public CellStyle SelectedColumnHeader { get; private set; }
        public CellStyle Footer { get; private set; }
    }
}
