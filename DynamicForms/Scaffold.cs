// SCAFFOLD: declarations only, to be replaced by the real classes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DynamicForms
{
    public class DynamicControl                                                  
    {
        public void SaveControlsValue(bool b) { } /*M*/
        public void DeleteData(bool b) { } /*M*/
    }
}

namespace DynamicForms
{
    public class frmDynamicpopUp : Form
    {
        public frmDynamicpopUp(string formID, string recordKey, string s, wsTrekkerWinServices.wsBase ws) { } /*M*/
        public DynamicForms.DynamicControl control; /*M*/
    }
}
