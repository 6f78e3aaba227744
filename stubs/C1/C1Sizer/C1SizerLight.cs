// Stands in for ComponentOne's C1SizerLight (C1.Win.C1Sizer): scales a form's controls with the form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Sizer
{
    /// <summary>
    /// While auto-resize is on, every undocked control keeps the bounds (and, with ResizeFonts, the
    /// font size) it had when auto-resize was switched on, scaled by how much the form's client
    /// area has grown or shrunk since then.
    /// </summary>
    public class C1SizerLight : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, Rectangle> bounds = new Dictionary<Control, Rectangle>();
        private readonly Dictionary<Control, Font> fonts = new Dictionary<Control, Font>();
        private Form form;
        private Size originalSize;

        public C1SizerLight()
        {
            ResizeFonts = true;
        }

        public bool ResizeFonts { get; set; }

        public void SetAutoResize(Form form, bool autoResize)
        {
            if (this.form != null)
            {
                this.form.Resize -= Form_Resize;
            }
            bounds.Clear();
            fonts.Clear();
            this.form = autoResize ? form : null;
            if (autoResize)
            {
                originalSize = form.ClientSize;
                Capture(form.Controls);
                form.Resize += Form_Resize;
            }
        }

        // The designer brackets its settings with these; no setting here depends on their order.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        private void Capture(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control.Dock == DockStyle.None)
                {
                    bounds[control] = control.Bounds;
                }
                fonts[control] = control.Font;
                Capture(control.Controls);
            }
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            if (form.WindowState == FormWindowState.Minimized || originalSize.Width == 0 || originalSize.Height == 0)
            {
                return;
            }
            float x = (float)form.ClientSize.Width / originalSize.Width;
            float y = (float)form.ClientSize.Height / originalSize.Height;
            Scale(form.Controls, x, y);
        }

        private void Scale(Control.ControlCollection controls, float x, float y)
        {
            foreach (Control control in controls)
            {
                Rectangle r;
                if (bounds.TryGetValue(control, out r))
                {
                    control.Bounds = new Rectangle((int)(r.X * x), (int)(r.Y * y), (int)(r.Width * x), (int)(r.Height * y));
                }
                Font font;
                if (ResizeFonts && fonts.TryGetValue(control, out font))
                {
                    control.Font = new Font(font.FontFamily, Math.Max(1f, font.Size * Math.Min(x, y)), font.Style);
                }
                Scale(control.Controls, x, y);
            }
        }
    }
}
