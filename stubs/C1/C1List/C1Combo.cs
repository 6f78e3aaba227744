// Stands in for ComponentOne's C1Combo (C1.Win.C1List): an edit box with a drop-down list of a table's rows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace C1.Win.C1List
{
    /// <summary>
    /// The list shows the first column of the DataSource table. With LimitToList only text that
    /// begins an item can be typed; with AutoCompletion the rest of the first such item is filled
    /// in. Picking an item (list, arrow keys, or typed text confirmed by Enter or leaving) raises
    /// RowChange.
    /// </summary>
    public class C1Combo : Control, ISupportInitialize
    {
        private readonly TextBox edit;
        private readonly ListBox list = new ListBox { IntegralHeight = false };
        private readonly DropDownHost dropDown;
        private object dataSource;
        private int selectedIndex = -1;
        private bool limitToList;

        public event EventHandler RowChange;

        public C1Combo()
        {
            edit = new TextBox { Dock = DockStyle.Fill };
            Button dropButton = DropDownHost.NewButton(() =>
            {
                edit.Focus();
                ShowList();
            });
            edit.TextChanged += (s, e) => OnTextChanged(e);
            edit.KeyPress += Edit_KeyPress;
            edit.KeyDown += Edit_KeyDown;
            edit.Leave += (s, e) => Commit();
            Controls.Add(edit);
            Controls.Add(dropButton);
            list.MouseClick += (s, e) => PickFromList();
            dropDown = new DropDownHost(list, ListKey);
            Images = new List<Image>();
            MaxDropDownItems = 8;
            Size = new Size(120, 23);
        }

        public bool AutoCompletion { get; set; }

        /// <summary>
        /// The list is not dropped while typing: the open drop-down would take the keys.
        /// </summary>
        public bool AutoDropDown { get; set; }
        public string Caption { get; set; }
        public Color DeadAreaBackColor { get; set; }
        /// <summary>
        /// Only stored: the text always stays editable, unlike C1Combo, where the drop-down-list
        /// style lets the user only pick from the list.
        /// </summary>
        public ComboStyleEnum DropDownStyle { get; set; }
        public List<Image> Images { get; private set; }

        public bool LimitToList
        {
            get { return limitToList; }
            set
            {
                limitToList = value;
                // Pasting or cutting could leave text that begins no item.
                edit.ShortcutsEnabled = !value;
            }
        }

        /// <summary>
        /// Only stored: typed text is matched as the whole prefix before the caret, with no time
        /// limit, unlike C1Combo, which uses this timeout for its incremental search.
        /// </summary>
        public long MatchEntryTimeout { get; set; }
        public short MaxDropDownItems { get; set; }
        public Cursor MouseCursor { get; set; }
        public string PropBag { get; set; }
        public Color RowSubDividerColor { get; set; }
        public object SelectedItem { get; set; }
        public bool SuperBack { get; set; }

        public CharacterCasing CharacterCasing
        {
            get { return edit.CharacterCasing; }
            set { edit.CharacterCasing = value; }
        }

        public int MaxLength
        {
            get { return edit.MaxLength; }
            set { edit.MaxLength = value; }
        }

        public override string Text
        {
            get { return edit.Text; }
            set { edit.Text = value; }
        }

        /// <summary>
        /// A DataTable (or DataView); setting it empties the text.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                selectedIndex = -1;
                edit.Text = "";
            }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                List<string> items = Items();
                selectedIndex = value >= 0 && value < items.Count ? value : -1;
                edit.Text = selectedIndex >= 0 ? items[selectedIndex] : "";
            }
        }

        // The designer brackets its settings with these; no setting here depends on their order.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected virtual void OnRowChange(EventArgs e)
        {
            RowChange?.Invoke(this, e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            edit.Focus();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            edit.BackColor = BackColor;
        }

        private List<string> Items()
        {
            DataTable table = dataSource as DataTable ?? (dataSource is DataView ? ((DataView)dataSource).Table : null);
            if (table == null || table.Columns.Count == 0)
            {
                return new List<string>();
            }
            return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => Convert.ToString(r[0])).ToList();
        }

        private void Pick(int index)
        {
            SelectedIndex = index;
            edit.SelectAll();
            OnRowChange(EventArgs.Empty);
        }

        /// <summary>
        /// Typed text equal to an item picks it; other text goes back to the picked item when
        /// LimitToList.
        /// </summary>
        private void Commit()
        {
            List<string> items = Items();
            int index = items.FindIndex(i => string.Equals(i, edit.Text, StringComparison.OrdinalIgnoreCase));
            if (index >= 0 && index != selectedIndex)
            {
                Pick(index);
            }
            else if (index < 0 && edit.Text != "" && LimitToList)
            {
                SelectedIndex = selectedIndex;
            }
            else if (index < 0)
            {
                selectedIndex = -1;
            }
        }

        private void Type(string prefix)
        {
            string match = Items().FirstOrDefault(i => i.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
            if (prefix == "" || (match == null && !LimitToList) || (match != null && !AutoCompletion))
            {
                edit.Text = prefix;
                edit.SelectionStart = prefix.Length;
            }
            else if (match != null)
            {
                edit.Text = match;
                edit.Select(prefix.Length, match.Length - prefix.Length);
            }
        }

        private void Edit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && (ModifierKeys & (Keys.Alt | Keys.Control)) == 0)
            {
                string prefix = edit.Text.Substring(0, edit.SelectionStart) + e.KeyChar;
                // Under LimitToList a character that continues no item starts a new search.
                if (LimitToList && !Items().Any(i => i.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)))
                {
                    prefix = e.KeyChar.ToString();
                }
                Type(prefix);
                e.Handled = true;
            }
        }

        private void Edit_KeyDown(object sender, KeyEventArgs e)
        {
            int count = Items().Count;
            if (e.KeyCode == Keys.Back && LimitToList)
            {
                Type(edit.Text.Substring(0, Math.Max(0, edit.SelectionStart - 1)));
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Delete && LimitToList)
            {
                Type(edit.Text.Substring(0, edit.SelectionStart));
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                ShowList();
                e.SuppressKeyPress = true;
            }
            else if ((e.KeyCode == Keys.Down && selectedIndex < count - 1) || (e.KeyCode == Keys.Up && selectedIndex > 0))
            {
                Pick(selectedIndex + (e.KeyCode == Keys.Down ? 1 : -1));
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                Commit();
            }
        }

        private void ShowList()
        {
            List<string> items = Items();
            list.Font = Font;
            // ItemHeight is right only once the list has its window.
            _ = list.Handle;
            list.Items.Clear();
            list.Items.AddRange(items.ToArray());
            list.SelectedIndex = selectedIndex;
            list.Size = new Size(Width, Math.Max(1, Math.Min(items.Count, MaxDropDownItems)) * list.ItemHeight + 4);
            dropDown.Show(this);
        }

        private void PickFromList()
        {
            int index = list.SelectedIndex;
            dropDown.Close();
            edit.Focus();
            if (index >= 0)
            {
                Pick(index);
            }
        }

        private bool ListKey(Keys key)
        {
            if (key == Keys.Enter)
            {
                PickFromList();
            }
            else if ((key == Keys.Down && list.SelectedIndex < list.Items.Count - 1) || (key == Keys.Up && list.SelectedIndex > 0))
            {
                list.SelectedIndex += key == Keys.Down ? 1 : -1;
            }
            return key == Keys.Enter || key == Keys.Down || key == Keys.Up;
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
