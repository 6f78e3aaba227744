// Part of the ComponentOne ribbon stand-in (C1.Win.C1Ribbon): the tab, group and item collections, which tell the
// ribbon to show their changes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace C1.Win.C1Ribbon
{
    public class RibbonCollection<T> : Collection<T>
    {
        private readonly Action<T> attach;
        private readonly Action changed;

        internal RibbonCollection(Action<T> attach, Action changed)
        {
            this.attach = attach;
            this.changed = changed;
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            attach(item);
            changed();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            attach(item);
            changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed();
        }
    }
}
