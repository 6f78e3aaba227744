// Stands in for ComponentOne's RibbonItem (C1.Win.C1Ribbon): the base of what a ribbon group holds.
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public abstract class RibbonItem : Component
    {
        protected RibbonItem(ToolStripItem toolStripItem)
        {
            ToolStripItem = toolStripItem;
        }

        internal ToolStripItem ToolStripItem { get; private set; }

        public string Name
        {
            get { return ToolStripItem.Name; }
            set { ToolStripItem.Name = value; }
        }
    }
}
