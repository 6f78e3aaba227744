// Part of the ComponentOne stand-in: the drop-down window of C1DateEdit and C1Combo.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    /// <summary>
    /// Shows a control under its owner in a drop-down that closes when the user clicks elsewhere.
    /// </summary>
    internal class DropDownHost
    {
        private readonly KeyDropDown dropDown = new KeyDropDown { Padding = Padding.Empty };
        private readonly ToolStripControlHost host;

        /// <summary>
        /// The drop-down takes the keys while it is open; keyPressed gets them first and tells
        /// whether it used them.
        /// </summary>
        internal DropDownHost(Control content, Func<Keys, bool> keyPressed)
        {
            dropDown.KeyPressed = keyPressed;
            host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
            dropDown.Items.Add(host);
        }

        /// <summary>
        /// The arrow button at the right of an edit box that opens its drop-down.
        /// </summary>
        internal static Button NewButton(Action click)
        {
            Button button = new Button { Dock = DockStyle.Right, Width = 18, Text = "\u25BE", TabStop = false, Cursor = Cursors.Default, BackColor = SystemColors.Control, Padding = Padding.Empty, Font = new Font(SystemFonts.DefaultFont.FontFamily, 6.5f) };
            button.Click += (s, e) => click();
            return button;
        }

        internal bool Visible
        {
            get { return dropDown.Visible; }
        }

        internal void Show(Control owner)
        {
            host.Size = host.Control.Size;
            dropDown.Show(owner, new Point(0, owner.Height));
            host.Control.Focus();
        }

        internal void Close()
        {
            dropDown.Close();
        }

        internal void Dispose()
        {
            dropDown.Dispose();
        }

        private class KeyDropDown : ToolStripDropDown
        {
            internal Func<Keys, bool> KeyPressed { get; set; }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                return (KeyPressed != null && KeyPressed(keyData)) || base.ProcessDialogKey(keyData);
            }
        }
    }
}
