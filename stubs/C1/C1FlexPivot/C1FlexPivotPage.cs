// Stands in for ComponentOne's C1FlexPivotPage (C1.Win.C1FlexPivot). No pivot engine is served: the grid page
// shows the DataSource table as it is, and the chart page stays empty.
using System.Windows.Forms;

namespace C1.Win.C1FlexPivot
{
    public class C1FlexPivotPage : UserControl
    {
        public C1FlexPivotPage()
        {
            FlexPivotEngine = new C1FlexPivotEngine();
            FlexPivotGrid = new C1FlexPivotGrid { Dock = DockStyle.Fill };
            TabControl = new TabControl { Dock = DockStyle.Fill };
            TabControl.TabPages.Add("Grid");
            TabControl.TabPages.Add("Chart");
            TabControl.TabPages[0].Controls.Add(FlexPivotGrid);
            Controls.Add(TabControl);
        }

        public TabControl TabControl { get; private set; }
        public C1FlexPivotEngine FlexPivotEngine { get; private set; }
        public C1FlexPivotGrid FlexPivotGrid { get; private set; }

        public object DataSource
        {
            get { return FlexPivotGrid.DataSource; }
            set { FlexPivotGrid.DataSource = value; }
        }
    }
}
