using System;
using System.Drawing;
using System.Windows.Forms;

namespace Trekker07.Utilities
{
    /// <summary>
    /// Asks for the database system password. Accepted is true only when the password opens a connection as the
    /// system user; OK with a wrong or empty password and Cancel both close the dialog refused.
    /// </summary>
    public class frmDBSysPswdCheck : Form
    {
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public bool Accepted { get; private set; }

        public frmDBSysPswdCheck(string mode)
        {
            Label lblPassword = new Label { Text = "Database system password :", Location = new Point(12, 18), AutoSize = true };
            txtPassword = new TextBox { Name = "txtPassword", Location = new Point(12, 40), Size = new Size(296, 23), UseSystemPasswordChar = true };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(146, 76), Size = new Size(78, 26) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(230, 76), Size = new Size(78, 26), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { lblPassword, txtPassword, btnOK, btnCancel });
            Text = "Password";
            ClientSize = new Size(320, 114);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Accepted = new wsTrekkerWinServices.wsGeneralService().wsCheckDBSysPassword(txtPassword.Text);
            DialogResult = Accepted ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
