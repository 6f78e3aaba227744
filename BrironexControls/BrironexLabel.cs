/*
 * A Label that can also be built with a container, which it adds itself to.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace BrironexControls
{
    public class BrironexLabel : Label
    {
        public BrironexLabel()
        {
        }

        public BrironexLabel(IContainer container)
        {
            container.Add(this);
        }
    }
}
