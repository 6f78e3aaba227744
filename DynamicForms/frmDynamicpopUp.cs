using System;
using System.Drawing;
using System.Windows.Forms;

namespace DynamicForms
{
    /// <summary>
    /// Popup of the user-defined fields of a record. OK stores the values of a saved record at once; for a new
    /// record ("0") they wait in the control until the owner form saves the record and calls SaveControlsValue.
    /// </summary>
    public class frmDynamicpopUp : Form
    {
        public DynamicControl control;
        private Button btnOK;
        private Button btnCancel;

        public frmDynamicpopUp(string formID, string recordKey, string s, wsTrekkerWinServices.wsBase ws)
        {
            control = new DynamicControl(formID, recordKey) { Dock = DockStyle.Fill };
            btnOK = new Button { Text = "OK", Size = new Size(80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button { Text = "Cancel", Size = new Size(80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            pnlButtons.Controls.Add(btnOK);
            pnlButtons.Controls.Add(btnCancel);
            Controls.Add(control);
            Controls.Add(pnlButtons);
            Text = "User Defined";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(420, Math.Min(480, 60 + 30 * Math.Max(1, control.FieldCount)));
            btnOK.Location = new Point(ClientSize.Width - 180, 7);
            btnCancel.Location = new Point(ClientSize.Width - 90, 7);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (control.IsSavedRecord)
            {
                control.SaveControlsValue(true);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
