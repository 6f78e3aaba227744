// Stands in for ComponentOne's RibbonButton (C1.Win.C1Ribbon), shown as a ToolStripButton.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// ImageAboveText shows LargeImage over the text, ImageBeforeText SmallImage at its left. The
    /// tooltip's markup tags are dropped.
    /// </summary>
    public class RibbonButton : RibbonItem
    {
        private readonly ToolStripButton button;
        private Image largeImage;
        private Image smallImage;
        private TextImageRelation textImageRelation;
        private string toolTip;

        public event EventHandler Click;

        public RibbonButton()
            : base(new ToolStripButton())
        {
            button = (ToolStripButton)ToolStripItem;
            button.Click += (s, e) => PerformClick();
            TextImageRelation = TextImageRelation.ImageAboveText;
        }

        public Keys ShortcutKeys { get; set; }
        public object Tag { get; set; }

        public string Text
        {
            get { return button.Text; }
            set { button.Text = value; }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                button.ToolTipText = value == null ? null : Regex.Replace(value, "<[^>]*>", "");
            }
        }

        public bool Visible
        {
            get { return button.Available; }
            set { button.Available = value; }
        }

        public bool Enabled
        {
            get { return button.Enabled; }
            set { button.Enabled = value; }
        }

        public Image LargeImage
        {
            get { return largeImage; }
            set
            {
                largeImage = value;
                ShowImage();
            }
        }

        public Image SmallImage
        {
            get { return smallImage; }
            set
            {
                smallImage = value;
                ShowImage();
            }
        }

        public TextImageRelation TextImageRelation
        {
            get { return textImageRelation; }
            set
            {
                textImageRelation = value;
                ShowImage();
            }
        }

        public void PerformClick()
        {
            if (Enabled)
            {
                Click?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ShowImage()
        {
            bool large = textImageRelation == TextImageRelation.ImageAboveText;
            button.TextImageRelation = large ? System.Windows.Forms.TextImageRelation.ImageAboveText : System.Windows.Forms.TextImageRelation.ImageBeforeText;
            button.ImageScaling = large ? ToolStripItemImageScaling.SizeToFit : ToolStripItemImageScaling.None;
            button.Image = large ? largeImage ?? smallImage : smallImage ?? largeImage;
        }
    }
}
