// Stands in for ComponentOne's RibbonGroup (C1.Win.C1Ribbon): a group of items on a tab, shown between separators.
using System.ComponentModel;

namespace C1.Win.C1Ribbon
{
    public class RibbonGroup : Component
    {
        public RibbonGroup()
        {
            Items = new RibbonCollection<RibbonItem>(i => { }, () =>
            {
                if (Tab != null)
                {
                    Tab.Changed();
                }
            });
        }

        public string Name { get; set; }
        public RibbonCollection<RibbonItem> Items { get; private set; }
        internal RibbonTab Tab { get; set; }
    }
}
