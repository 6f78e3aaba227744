// Stands in for ComponentOne's C1Ribbon (C1.Win.C1Ribbon), built on two WinForms ToolStrips: the tab headers and
// the selected tab's groups of buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// Docks at the top of its form. Clicking a tab shows its groups; double-clicking the shown tab
    /// minimizes the ribbon to its tab headers, and clicking a tab then restores it. A button's
    /// ShortcutKeys click it when the form's KeyDown leaves the key unhandled.
    /// </summary>
    public class C1Ribbon : Control, ISupportInitialize
    {
        private readonly ToolStrip tabStrip;
        private readonly ToolStrip body;
        private RibbonTab selectedTab;
        private bool minimized;
        private bool initializing;
        private Form form;

        public C1Ribbon()
        {
            tabStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            body = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new System.Drawing.Size(32, 32) };
            Controls.Add(body);
            Controls.Add(tabStrip);
            Tabs = new RibbonCollection<RibbonTab>(t => t.Ribbon = this, Rebuild);
            QatItemsHolder = new Collection<RibbonItem>();
            Dock = DockStyle.Top;
            Height = 100;
        }

        public RibbonCollection<RibbonTab> Tabs { get; private set; }

        /// <summary>
        /// The items offered for the quick access toolbar; the stand-in shows no such toolbar.
        /// </summary>
        public Collection<RibbonItem> QatItemsHolder { get; private set; }

        public bool Minimized
        {
            get { return minimized; }
            set
            {
                minimized = value;
                body.Visible = !value;
                Height = tabStrip.Height + (value ? 0 : 75);
            }
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            Rebuild();
        }

        /// <summary>
        /// Fills the tab headers and the body again from Tabs.
        /// </summary>
        internal void Rebuild()
        {
            if (initializing)
            {
                return;
            }
            if (selectedTab == null || !Tabs.Contains(selectedTab) || !selectedTab.Visible)
            {
                selectedTab = Tabs.FirstOrDefault(t => t.Visible);
            }
            tabStrip.Items.Clear();
            foreach (RibbonTab tab in Tabs.Where(t => t.Visible))
            {
                ToolStripButton header = new ToolStripButton(tab.Text) { Checked = tab == selectedTab, DoubleClickEnabled = true };
                header.Click += (s, e) =>
                {
                    selectedTab = tab;
                    Minimized = false;
                    Rebuild();
                };
                header.DoubleClick += (s, e) => Minimized = true;
                tabStrip.Items.Add(header);
            }
            body.Items.Clear();
            if (selectedTab != null)
            {
                foreach (RibbonGroup group in selectedTab.Groups)
                {
                    foreach (RibbonItem item in group.Items)
                    {
                        body.Items.Add(item.ToolStripItem);
                    }
                    body.Items.Add(new ToolStripSeparator());
                }
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (form != null)
            {
                form.KeyDown -= Form_KeyDown;
            }
            form = FindForm();
            if (form != null)
            {
                form.KeyDown += Form_KeyDown;
            }
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            RibbonButton button = Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<RibbonButton>()
                .FirstOrDefault(b => b.ShortcutKeys != Keys.None && b.ShortcutKeys == e.KeyData && b.Visible && b.Enabled);
            if (!e.Handled && button != null)
            {
                button.PerformClick();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
    }
}
