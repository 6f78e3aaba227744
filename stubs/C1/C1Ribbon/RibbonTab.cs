// Stands in for ComponentOne's RibbonTab (C1.Win.C1Ribbon): a tab of the ribbon holding groups.
using System.ComponentModel;

namespace C1.Win.C1Ribbon
{
    public class RibbonTab : Component
    {
        private string text = "";
        private bool visible = true;

        public RibbonTab()
        {
            Groups = new RibbonCollection<RibbonGroup>(g => g.Tab = this, Changed);
        }

        public string Name { get; set; }
        public RibbonCollection<RibbonGroup> Groups { get; private set; }
        internal C1Ribbon Ribbon { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                Changed();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Changed();
            }
        }

        internal void Changed()
        {
            if (Ribbon != null)
            {
                Ribbon.Rebuild();
            }
        }
    }
}
