/*
 * Shows a DataTable with Name, Caption, Visible and Width columns as an editable grid, so the user
 * can tick columns and type their widths. Layout is the very table passed in, so grid edits land
 * in the caller's table. Name is hidden and Caption locked once binding completes, and OK commits
 * any pending edit before the dialog closes.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BaseForms
{
    /// <summary>
    /// UIGeneral.SetGridLayout's dialog: one row per grid column (Caption, Visible, Width) to tick
    /// the visible columns and type their widths. After OK, Layout holds the choice.
    /// </summary>
    internal class frmGridLayout : Form
    {
        public DataTable Layout { get; private set; }

        public frmGridLayout(DataTable layout)
        {
            Layout = layout;
            DataGridView dgColumns = new DataGridView
            {
                Dock = DockStyle.Fill,
                DataSource = layout,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false
            };
            // Grid columns exist only after binding completes, so hiding and locking them must
            // wait for this event.
            dgColumns.DataBindingComplete += delegate
            {
                dgColumns.Columns["Name"].Visible = false;
                dgColumns.Columns["Caption"].ReadOnly = true;
            };
            // Handling DataError stops the grid's default error dialog when a typed value, such as
            // text in Width, cannot be converted to the column's type.
            dgColumns.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.Cancel = true; };
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            btnOK.Click += delegate { dgColumns.EndEdit(); BindingContext[layout].EndCurrentEdit(); };
            pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(dgColumns);
            Controls.Add(pnlButtons);
            CancelButton = btnCancel;
            Text = "Set Grid Layout";
            ClientSize = new Size(306, 300);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
        }
    }
}
