using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BaseForms
{
    /// <summary>
    /// Shows a message above a grid of message rows (for example the validation messages of a save),
    /// with OK or with Yes and No.
    /// </summary>
    public class frmDetailGridmsg : Form
    {
        public enum BrironexMessageBoxButtons
        {
            OK,
            YesNo
        }

        private Label lblMessage;
        private DataGridView dgMessages;
        private FlowLayoutPanel pnlButtons;

        public frmDetailGridmsg()
        {
            lblMessage = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(6), TextAlign = ContentAlignment.MiddleLeft };
            dgMessages = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window
            };
            pnlButtons = DialogLayout.Create(this, dgMessages, "Message", new Size(520, 300));
            Controls.Add(lblMessage);
        }

        public void Show(DataTable dt, string message, BrironexMessageBoxButtons buttons, Form owner)
        {
            Show(dt, message, "Message", buttons, owner);
        }

        /// <summary>
        /// Shows the dialog modally. Returns true when the user declines: No, or closing the window
        /// without answering Yes. With OK it always returns false.
        /// </summary>
        public bool Show(DataTable dt, string message, string caption, BrironexMessageBoxButtons buttons, Form owner)
        {
            Text = caption;
            lblMessage.Text = message;
            dgMessages.DataSource = dt;
            pnlButtons.Controls.Clear();
            if (buttons == BrironexMessageBoxButtons.YesNo)
            {
                AcceptButton = AddButton("&No", DialogResult.No);
                AddButton("&Yes", DialogResult.Yes);
                return ShowDialog(owner) != DialogResult.Yes;
            }
            AcceptButton = AddButton("OK", DialogResult.OK);
            ShowDialog(owner);
            return false;
        }

        private Button AddButton(string text, DialogResult result)
        {
            Button btn = DialogLayout.NewButton(text, result);
            pnlButtons.Controls.Add(btn);
            return btn;
        }
    }
}
