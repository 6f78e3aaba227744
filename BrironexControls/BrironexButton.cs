/*
 * A Button that can clip itself to a rounded rectangle. The clipping Region is rebuilt whenever
 * RoundBorder is set or the size changes, so the corners follow resizing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BrironexControls
{
    public class BrironexButton : Button
    {
        private bool roundBorder;

        public BrironexButton()
        {
        }

        public BrironexButton(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Rounds the button's corners.
        /// </summary>
        public bool RoundBorder
        {
            get { return roundBorder; }
            set
            {
                roundBorder = value;
                SetShape();
            }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            SetShape();
        }

        private void SetShape()
        {
            if (!roundBorder)
            {
                // A null Region restores the plain rectangular button.
                Region = null;
                return;
            }
            // The corner diameter is half the shorter side, kept between 2 and 20: a 100 by 30
            // button gives min(20, 15) = 15.
            int d = System.Math.Max(2, System.Math.Min(20, System.Math.Min(Width, Height) / 2));
            GraphicsPath path = new GraphicsPath();
            // The quarter arcs go clockwise from the top-left corner, and CloseFigure joins them
            // with straight edges.
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(Width - d, 0, d, d, 270, 90);
            path.AddArc(Width - d, Height - d, d, d, 0, 90);
            path.AddArc(0, Height - d, d, d, 90, 90);
            path.CloseFigure();
            Region = new Region(path);
        }
    }
}
