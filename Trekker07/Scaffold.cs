// SCAFFOLD: declarations only, to be replaced by the real classes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Trekker07.Utilities
{
    public class frmDBSysPswdCheck : Form
    {
        public frmDBSysPswdCheck(string mode) { } /*M*/
        public bool Accepted; /*M*/
    }
}

namespace Trekker07.Custom_Controls
{
    public class cboColumns : BrironexControls.BrironexComboBox
    {
        public string TableName; /*M*/
    }
    public class cboTable : BrironexControls.BrironexComboBox { }
    public class cboparameter : BrironexControls.BrironexComboBox
    {
        public string SpName; /*M*/
    }
    public class cboStoreProcedure : BrironexControls.BrironexComboBox { }
}
