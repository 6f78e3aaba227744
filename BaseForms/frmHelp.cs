/*
 * Lists the keyboard shortcuts of the master list forms in a two-column list view, one row for
 * each entry of a fixed table.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BaseForms
{
    /// <summary>
    /// The keyboard shortcuts of the master list forms (frmBseMaster). Alt shortcuts work only while
    /// their ribbon button is shown.
    /// </summary>
    public class frmHelp : Form
    {
        /// <summary>
        /// Each row is a pair: column 0 is the key text and column 1 the action shown beside it. A
        /// new shortcut only needs a new row here.
        /// </summary>
        private static readonly string[,] Shortcuts =
        {
            { "Alt+N", "New" },
            { "Alt+D", "Delete" },
            { "Alt+R", "Refresh" },
            { "Alt+W", "Form view of the current record" },
            { "Alt+E", "Edit the current record in the form view" },
            { "Alt+M", "Remarks" },
            { "Alt+I", "Information" },
            { "Alt+V", "Print preview" },
            { "Alt+P", "Print" },
            { "Alt+O", "Print options" },
            { "Alt+G", "Set grid layout" },
            { "Alt+L", "Save layout" },
            { "Alt+H", "Help (this window)" },
            { "Alt+X", "Exit" },
            { "Ctrl+D", "Find" },
            { "Ctrl+H", "Go to the first field" },
            { "Ctrl+0", "Export to Excel" },
            { "Ctrl+1 ... Ctrl+4", "Options 2 to 5" },
            { "Page Down", "Go to the grid" }
        };

        public frmHelp()
        {
            // FullRowSelect highlights the key and the action together when a row is picked.
            ListView lvShortcuts = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            lvShortcuts.Columns.Add("Key", 130);
            lvShortcuts.Columns.Add("Action", 260);
            // GetLength(0) is the number of rows, 19 here, so the loop follows the table however
            // many rows it has.
            for (int i = 0; i < Shortcuts.GetLength(0); i++)
            {
                lvShortcuts.Items.Add(new ListViewItem(new[] { Shortcuts[i, 0], Shortcuts[i, 1] }));
            }
            Controls.Add(lvShortcuts);
            Text = "Help - Keyboard Shortcuts";
            ClientSize = new Size(420, 420);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
