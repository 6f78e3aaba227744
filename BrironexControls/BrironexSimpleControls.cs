using System.Windows.Forms;

namespace BrironexControls
{
    // Controls that add nothing to their WinForms base; the forms tell them apart by type.
    public class BrironexBindingSource : BindingSource
    {
        // Mono's ResumeBinding does not push the current row back into the bound controls.
        public new void ResumeBinding()
        {
            base.ResumeBinding();
            ResetBindings(false);
        }
    }

    public class BrironexRichTextBox : RichTextBox
    {
    }

    public class BrironexDateTextBox : TextBox
    {
    }

    public class BrironexCheckBox : CheckBox
    {
    }

    public class BrironexPanel : Panel
    {
    }

    public class BrironexTabControl : TabControl
    {
    }

    public class BrironexUserControl : UserControl
    {
    }

    public class BrironexDropDown : DataGridView
    {
    }
}
