using System.Drawing;
using System.Windows.Forms;

namespace BaseForms
{
    /// <summary>The layout the BaseForms dialogs share: content above a right-aligned row of buttons.</summary>
    internal static class DialogLayout
    {
        /// <summary>
        /// Fills the form with content above a row of the buttons (the first is rightmost) and makes it a
        /// dialog; a Cancel button becomes its CancelButton. Returns the row.
        /// </summary>
        internal static FlowLayoutPanel Create(Form form, Control content, string caption, Size size, params Button[] buttons)
        {
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            foreach (Button btn in buttons)
            {
                pnlButtons.Controls.Add(btn);
                if (btn.DialogResult == DialogResult.Cancel)
                {
                    form.CancelButton = btn;
                }
            }
            form.Controls.Add(content);
            form.Controls.Add(pnlButtons);
            form.Text = caption;
            form.ClientSize = size;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            return pnlButtons;
        }

        internal static Button NewButton(string text, DialogResult result)
        {
            return new Button { Text = text, DialogResult = result };
        }
    }
}
