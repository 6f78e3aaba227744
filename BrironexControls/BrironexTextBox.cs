/*
 * Restricts typing to a number while IsNumeric is set, and makes data bindings store empty text as
 * DBNull in columns that are not text. Each keystroke is checked against a pattern built from the
 * current culture's decimal separator.
 */
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BrironexControls
{
    /// <summary>
    /// With IsNumeric only a number can be typed: digits, at most DecimalPlace decimals, and a
    /// leading minus when IsNegative.
    /// </summary>
    public class BrironexTextBox : TextBox
    {
        public bool IsNumeric { get; set; }
        public int DecimalPlace { get; set; }
        public bool IsNegative { get; set; }
        public bool CapitalCase { get; set; }
        public string Hint { get; set; }
        public Color HintColor { get; set; }
        public bool IsInteger { get; set; }
        public bool IsLongInteger { get; set; }
        public bool IsMandatory { get; set; }
        public bool IsPercentage { get; set; }
        public bool OnlyAlpha { get; set; }
        public bool ProperCase { get; set; }

        public BrironexTextBox()
        {
            // The handler runs for bindings added after construction, so each one gets its Parse
            // hook.
            DataBindings.CollectionChanged += DataBindings_CollectionChanged;
        }

        // Empty text is stored as DBNull in a column that is not text; Mono's binding would throw
        // trying to convert it.
        private void DataBindings_CollectionChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            if (e.Action == System.ComponentModel.CollectionChangeAction.Add)
            {
                ((Binding)e.Element).Parse += (s, args) =>
                {
                    if ("".Equals(args.Value) && args.DesiredType != typeof(string))
                    {
                        args.Value = System.DBNull.Value;
                    }
                };
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace are let through unchecked.
            if (IsNumeric && !char.IsControl(e.KeyChar))
            {
                // The text as it would read once the key replaces the selection; e.g. "12.3" with
                // the caret at the end and key "4" gives "12.34".
                string text = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.KeyChar.ToString());
                string point = Regex.Escape(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                // With IsNegative, DecimalPlace 2 and "." this is ^-?\d*(\.\d{0,2})?$, so "12.345"
                // fails and the key is swallowed, while "-" alone passes.
                string pattern = "^" + (IsNegative ? "-?" : "") + @"\d*" + (DecimalPlace > 0 ? "(" + point + @"\d{0," + DecimalPlace + "})?" : "") + "$";
                e.Handled = !Regex.IsMatch(text, pattern);
            }
            base.OnKeyPress(e);
        }
    }
}
