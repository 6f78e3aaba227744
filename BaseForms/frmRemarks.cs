using System.Drawing;
using System.Windows.Forms;
using wsTrekkerWinServices;

namespace BaseForms
{
    /// <summary>
    /// Shows a record's remark. The caller saves the remark with the record: after OK, Remarks holds
    /// the edited text; after Cancel, the text given.
    /// </summary>
    public class frmRemarks : Form
    {
        private TextBox txtRemarks;

        public string Remarks { get; private set; }

        /// <summary>
        /// A null remark is read from the stored remark of the form's record (formID, nUID). formID2
        /// is the form id a second time, as the callers pass it.
        /// </summary>
        public frmRemarks(long nUID, long formID, long formID2, string remarks, bool allowEdit)
        {
            if (remarks == null && nUID != 0)
            {
                remarks = new wsGeneralService().wsGetRemarks(formID, nUID);
            }
            Remarks = remarks;

            txtRemarks = new TextBox
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ScrollBars = ScrollBars.Vertical,
                AcceptsReturn = true,
                ReadOnly = !allowEdit,
                Text = remarks
            };
            Button btnOK = DialogLayout.NewButton("OK", DialogResult.OK);
            btnOK.Click += delegate { Remarks = txtRemarks.Text; };
            DialogLayout.Create(this, txtRemarks, "Remarks", new Size(420, 240), DialogLayout.NewButton("Cancel", DialogResult.Cancel), btnOK);
        }
    }
}
