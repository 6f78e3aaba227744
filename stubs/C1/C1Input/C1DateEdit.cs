// Stands in for ComponentOne's C1DateEdit (C1.Win.C1Input): a date typed into a text box or picked from a calendar.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    /// <summary>
    /// Value is a DateTime, or DBNull when empty. Typed text becomes the value when the box is left
    /// or Enter is pressed; text that is not a date is replaced by the last value.
    /// </summary>
    public class C1DateEdit : TextBox, ISupportInitialize
    {
        private readonly Button dropButton;
        private readonly MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1 };
        private readonly DropDownHost dropDown;
        private object value = DBNull.Value;
        private DropDownControlButtonFlags visibleButtons;

        public C1DateEdit()
        {
            Calendar = new DropDownCalendar();
            DisplayFormat = new FormatInfo();
            dropButton = DropDownHost.NewButton(ShowCalendar);
            Controls.Add(dropButton);
            calendar.DateSelected += (s, e) =>
            {
                Value = e.Start;
                dropDown.Close();
                Focus();
            };
            dropDown = new DropDownHost(calendar, null);
            VisibleButtons = DropDownControlButtonFlags.DropDown;
        }

        public DropDownCalendar Calendar { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatTypeEnum FormatType { get; set; }
        public Padding ImagePadding { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBaseStyle { get; set; }

        /// <summary>
        /// Emptied text gives DBNull when EmptyAsNull, else the last value stays.
        /// </summary>
        public bool EmptyAsNull { get; set; }

        public DropDownControlButtonFlags VisibleButtons
        {
            get { return visibleButtons; }
            set
            {
                visibleButtons = value;
                dropButton.Visible = value == DropDownControlButtonFlags.DropDown;
            }
        }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value is DateTime ? value : DBNull.Value;
                Text = this.value is DateTime ? ((DateTime)this.value).ToString("d") : "";
            }
        }

        // The designer brackets its settings with these; no setting here depends on their order.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            Commit();
            base.OnValidating(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Commit();
            }
            else if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                ShowCalendar();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        private void Commit()
        {
            DateTime date;
            if (Text.Trim() == "")
            {
                Value = EmptyAsNull ? DBNull.Value : value;
            }
            else
            {
                Value = DateTime.TryParse(Text, out date) ? date : value;
            }
        }

        private void ShowCalendar()
        {
            if (dropDown.Visible)
            {
                return;
            }
            if (Calendar.Font != null)
            {
                calendar.Font = Calendar.Font;
            }
            if (value is DateTime)
            {
                calendar.SetDate((DateTime)value);
            }
            calendar.Size = calendar.PreferredSize;
            dropDown.Show(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                dropDown.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
