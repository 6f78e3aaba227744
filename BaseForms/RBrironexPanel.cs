/*
 * Clips a panel to a rectangle with rounded corners of radius 8, rebuilding the clip region on
 * every size change so the corners follow the new bounds.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BaseForms
{
    /// <summary>A panel with rounded corners.</summary>
    public class RBrironexPanel : Panel
    {
        private const int Radius = 8;

        public RBrironexPanel(IContainer container)
        {
            // Adding the panel to the container ties its disposal to the container's.
            container.Add(this);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            int d = 2 * Radius;
            using (GraphicsPath path = new GraphicsPath())
            {
                // Four quarter arcs run clockwise from the top-left corner, and the path joins
                // them with straight edges.
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(Width - d, 0, d, d, 270, 90);
                path.AddArc(Width - d, Height - d, d, d, 0, 90);
                path.AddArc(0, Height - d, d, d, 90, 90);
                path.CloseFigure();
                Region = new System.Drawing.Region(path);
            }
        }
    }
}
