/*
 * A GroupBox whose only constructor adds it to the given container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace BrironexControls
{
    public class BrironexGroupBox : GroupBox
    {
        public BrironexGroupBox(IContainer container)
        {
            container.Add(this);
        }
    }
}
