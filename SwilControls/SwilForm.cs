using System.Windows.Forms;

namespace SwilControls
{
    /// <summary>The base of the analysis windows.</summary>
    public class SwilForm : Form
    {
    }
}
