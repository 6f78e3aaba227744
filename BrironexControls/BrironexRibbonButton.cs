using System.Drawing;
using C1.Win.C1Ribbon;

namespace BrironexControls
{
    public class BrironexRibbonButton : RibbonButton
    {
        /// <summary>
        /// The shortcut text is for the reader of the tooltip, which already shows it.
        /// </summary>
        public BrironexRibbonButton(string name, string text, string shortcutText, string toolTip)
        {
            Name = name;
            Text = text;
            ToolTip = toolTip;
        }

        public BrironexRibbonButton(string name, string text, string shortcutText, string toolTip, TextImageRelation relation, Image image)
            : this(name, text, shortcutText, toolTip)
        {
            TextImageRelation = relation;
            LargeImage = image;
            SmallImage = image;
        }

        public bool AllowSelection { get; set; }
    }
}
