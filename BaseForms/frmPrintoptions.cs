/*
 * Edits five print settings for a form. The constructor copies the given values into the
 * properties and the controls. ShowOption shows the dialog modally and copies the control values
 * back only when OK closes it. The dot matrix flag has no property and is returned by ShowOption
 * instead, so Cancel returns the value given to the constructor.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BaseForms;

namespace ReportBase
{
    /// <summary>
    /// The print options of a form: dot matrix, page length, copies, thermal and the printer.
    /// The properties keep the given values unless the user confirms with OK.
    /// </summary>
    public class frmPrintoptions : Form
    {
        private bool isDotMatrix;
        private CheckBox chkDotMatrix;
        private NumericUpDown numPageLength;
        private NumericUpDown numNoOfCopies;
        private CheckBox chkThermal;
        private ComboBox cboPrinter;

        public short PageLength { get; private set; }
        public short NoOfCopies { get; private set; }
        public bool IsThermal { get; private set; }
        public string PrinterName { get; private set; }

        public frmPrintoptions(bool isDotMatrix, short pageLength, short noOfCopies, bool isThermal, string printerName)
        {
            this.isDotMatrix = isDotMatrix;
            PageLength = pageLength;
            NoOfCopies = noOfCopies;
            IsThermal = isThermal;
            PrinterName = printerName;

            chkDotMatrix = new CheckBox { Text = "Dot matrix printer", Checked = isDotMatrix, AutoSize = true };
            // NumericUpDown rejects a Value outside Minimum to Maximum, and the default Minimum is
            // 0, so a negative pageLength would throw here.
            numPageLength = new NumericUpDown { Maximum = short.MaxValue, Value = pageLength };
            // Copies below 1 are shown as 1, e.g. 0 becomes 1, while NoOfCopies keeps 0 until OK
            // is pressed.
            numNoOfCopies = new NumericUpDown { Minimum = 1, Maximum = short.MaxValue, Value = noOfCopies < 1 ? 1 : noOfCopies };
            chkThermal = new CheckBox { Text = "Thermal printer", Checked = isThermal, AutoSize = true };
            cboPrinter = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cboPrinter.Items.Add(printer);
            }
            // A printer not installed (or none chosen yet) gives way to the default printer.
            cboPrinter.SelectedItem = cboPrinter.Items.Contains(printerName ?? "") ? printerName : new PrinterSettings().PrinterName;

            // Captions go in column 0 and inputs in column 1. The two check boxes sit in column 1
            // with no caption, so they line up with the inputs.
            TableLayoutPanel tlpOptions = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(8) };
            tlpOptions.Controls.Add(chkDotMatrix, 1, 0);
            AddRow(tlpOptions, "Page length (lines)", numPageLength, 1);
            AddRow(tlpOptions, "No. of copies", numNoOfCopies, 2);
            tlpOptions.Controls.Add(chkThermal, 1, 3);
            AddRow(tlpOptions, "Printer", cboPrinter, 4);
            Button btnOK = DialogLayout.NewButton("OK", DialogResult.OK);
            DialogLayout.Create(this, tlpOptions, "Print Options", new Size(380, 200), DialogLayout.NewButton("Cancel", DialogResult.Cancel), btnOK);
            // Enter confirms the dialog like the OK button.
            AcceptButton = btnOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
        }

        private static void AddRow(TableLayoutPanel tlp, string caption, Control control, int row)
        {
            tlp.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            tlp.Controls.Add(control, 1, row);
        }

        /// <summary>Shows the options modally and returns whether the dot matrix printer is used.</summary>
        public bool ShowOption()
        {
            if (ShowDialog() == DialogResult.OK)
            {
                isDotMatrix = chkDotMatrix.Checked;
                // Maximum is short.MaxValue on both spinners, so these casts cannot overflow.
                PageLength = (short)numPageLength.Value;
                NoOfCopies = (short)numNoOfCopies.Value;
                IsThermal = chkThermal.Checked;
                // When no printer is selected, such as when none is installed, SelectedItem is
                // null and so is PrinterName.
                PrinterName = (string)cboPrinter.SelectedItem;
            }
            return isDotMatrix;
        }
    }
}
