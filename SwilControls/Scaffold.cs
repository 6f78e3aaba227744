// SCAFFOLD: declarations only, to be replaced by the real classes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SwilControls
{
    public class SwilForm : Form { }
    public class SwilOLAPPage : Control
    {
        public C1.Win.C1FlexPivot.C1FlexPivotEngine FlexPivotEngine; /*M*/
        public TabControl TabControl; /*M*/
        public C1.Win.C1FlexPivot.C1FlexPivotGrid FlexPivotGrid; /*M*/
        public object DataSource; /*M*/
    }
}
