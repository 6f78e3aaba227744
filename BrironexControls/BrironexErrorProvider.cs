/*
 * An ErrorProvider whose only constructor registers it with the given container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace BrironexControls
{
    public class BrironexErrorProvider : ErrorProvider
    {
        public BrironexErrorProvider(IContainer container)
            : base(container)
        {
        }
    }
}
