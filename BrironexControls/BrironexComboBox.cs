/*
 * Extends the C1Combo list control with a ValueChange event and five flags that this class only
 * stores.
 */
using System;
using C1.Win.C1List;

namespace BrironexControls
{
    /// <summary>
    /// ValueChange is raised when the user picks a value.
    /// </summary>
    public class BrironexComboBox : C1Combo
    {
        public delegate void MyEventHandlerOnValueChange(object sender, EventArgs e);

        public event MyEventHandlerOnValueChange ValueChange;

        public bool CheckTextValidation { get; set; }
        public bool FormattingEnabled { get; set; }
        public bool IsAlias { get; set; }
        public bool IsInteger { get; set; }
        public bool IsNumeric { get; set; }

        protected override void OnRowChange(EventArgs e)
        {
            base.OnRowChange(e);
            // Raised after the base handling, so handlers see the new row; the null check allows
            // for no subscribers.
            ValueChange?.Invoke(this, e);
        }
    }
}
