/*
 * Provides helpers shared by the forms: grid column layouts stored as DataTable XML through
 * wsGeneralService, grid-content helpers for printing, searching and Excel export, and a one-line
 * text prompt. A layout is a table of Name, Caption, Visible and Width rows, keyed by each
 * column's data property name, or by its Name when it has none. ReadColumns builds this table from
 * a grid and WriteLayout serialises it. SetLayout applies a layout and remembers it per grid, so
 * columns the grid adds later get it too. Saves and loads are keyed by the owning form's Name and
 * the grid's Name plus a suffix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BrironexControls;
using ClosedXML.Excel;
using wsTrekkerWinServices;

namespace BaseForms
{
    /// <summary>
    /// Helpers shared by the forms: captions, and the grid layouts (visible columns and widths)
    /// kept per form and grid in the database through wsGeneralService.
    /// </summary>
    public static class UIGeneral
    {
        // The layout loaded or set for each grid, applied again to columns the grid creates later
        // (a layout is loaded before the grid is bound). The grids' own Columns are the C1 columns;
        // these helpers work on their DataGridView columns.
        private static readonly ConditionalWeakTable<DataGridView, DataTable> layouts = new ConditionalWeakTable<DataGridView, DataTable>();

        // No language data exists: captions stay as written.
        public static string GetLangCaptions(string text)
        {
            return text;
        }

        /// <summary>
        /// Lets the user choose the grid's visible columns and their widths; with saveLayout the
        /// choice is stored for formName at once, else with the next Save Layout.
        /// </summary>
        public static void SetGridLayout(BrironexTrueDbGridNew dg, Form frm, string formName, bool saveLayout = false)
        {
            // The dialog starts from the grid's current columns, in display order.
            using (frmGridLayout dlg = new frmGridLayout(ReadColumns(dg)))
            {
                // Cancelling leaves both the grid and the stored layout unchanged.
                if (dlg.ShowDialog(frm) != DialogResult.OK)
                {
                    return;
                }
                SetLayout(dg, dlg.Layout);
            }
            if (saveLayout)
            {
                // The XML is read back from the grid after applying, so it holds the widths the
                // grid actually took. It is stored under the formName argument and dg.Name with no
                // suffix.
                new wsGeneralService().wsSetGridLayout(formName, dg.Name, WriteLayout(ReadColumns(dg)));
            }
        }

        public static void SaveGridLayout(BrironexTrueDbGridNew dg, string suffix)
        {
            SaveColumns(dg, suffix);
        }

        public static void SaveGridColProperties(BrironexDropDown dd)
        {
            // A drop-down's layout is always saved with an empty suffix.
            SaveColumns(dd, "");
        }

        public static void LoadLayout(BrironexTrueDbGridNew dg, string suffix)
        {
            // The key is the owning form's Name plus the grid's Name and suffix, the same key
            // SaveGridLayout writes with that suffix.
            string xml = new wsGeneralService().wsGetGridLayout(FormName(dg), dg.Name + suffix);
            // When nothing is stored, the grid keeps its designed layout.
            if (!string.IsNullOrEmpty(xml))
            {
                // Reading into a table with the same columns and primary key keeps Rows.Find
                // working in ApplyColumn.
                DataTable layout = NewLayoutTable();
                layout.ReadXml(new StringReader(xml));
                SetLayout(dg, layout);
            }
        }

        #region Layout helpers

        private static void SaveColumns(DataGridView grid, string suffix)
        {
            DataTable layout = ReadColumns(grid);
            // Remove then Add replaces the remembered layout, because Add on its own throws for a
            // grid already in the table.
            layouts.Remove(grid);
            layouts.Add(grid, layout);
            new wsGeneralService().wsSetGridLayout(FormName(grid), grid.Name + suffix, WriteLayout(layout));
        }

        private static string FormName(Control c)
        {
            Form f = c.FindForm();
            // A control not placed on a form saves and loads under an empty form name.
            return f == null ? "" : f.Name;
        }

        private static string ColumnKey(DataGridViewColumn col)
        {
            // A bound column is found by its data property, so a layout still matches columns the
            // grid recreates when it is bound.
            return string.IsNullOrEmpty(col.DataPropertyName) ? col.Name : col.DataPropertyName;
        }

        private static DataTable NewLayoutTable()
        {
            DataTable t = new DataTable("Column");
            t.Columns.Add("Name", typeof(string));
            t.Columns.Add("Caption", typeof(string));
            t.Columns.Add("Visible", typeof(bool));
            t.Columns.Add("Width", typeof(int));
            // Name is the primary key, so each column appears at most once and can be looked up
            // with Rows.Find.
            t.PrimaryKey = new[] { t.Columns["Name"] };
            return t;
        }

        private static DataTable ReadColumns(DataGridView view)
        {
            DataTable t = NewLayoutTable();
            // Rows are taken in display order, so the saved order follows what the user sees.
            foreach (DataGridViewColumn col in view.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                // When two columns share a key, only the first in display order is kept, because
                // adding the second would break the primary key.
                if (t.Rows.Find(ColumnKey(col)) == null)
                {
                    t.Rows.Add(ColumnKey(col), col.HeaderText, col.Visible, col.Width);
                }
            }
            return t;
        }

        private static string WriteLayout(DataTable layout)
        {
            StringWriter sw = new StringWriter();
            // The schema is written with the data so that ReadXml restores the column types,
            // Visible as bool and Width as int, which ApplyColumn's casts rely on.
            layout.WriteXml(sw, XmlWriteMode.WriteSchema);
            return sw.ToString();
        }

        private static void SetLayout(DataGridView view, DataTable layout)
        {
            DataTable old;
            // The ColumnAdded handler is attached only the first time a grid gets a layout. Later
            // calls just replace the table it looks up, so handlers don't pile up.
            if (!layouts.TryGetValue(view, out old))
            {
                view.ColumnAdded += delegate(object sender, DataGridViewColumnEventArgs e)
                {
                    DataTable current;
                    // The layout is looked up at each event, so a newly added column always gets
                    // the grid's latest layout.
                    if (layouts.TryGetValue(view, out current))
                    {
                        ApplyColumn(e.Column, current);
                    }
                };
            }
            layouts.Remove(view);
            layouts.Add(view, layout);
            foreach (DataGridViewColumn col in view.Columns)
            {
                // Columns the layout doesn't list are left as they are.
                ApplyColumn(col, layout);
            }
        }

        private static void ApplyColumn(DataGridViewColumn col, DataTable layout)
        {
            DataRow row = layout.Rows.Find(ColumnKey(col));
            if (row != null)
            {
                col.Visible = (bool)row["Visible"];
                // A width of 0 or less leaves the column's own width and sizing. A positive width
                // turns auto-sizing off first, so the grid doesn't resize the column again.
                if ((int)row["Width"] > 0)
                {
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    col.Width = (int)row["Width"];
                }
            }
        }

        #endregion

        #region Grid contents

        internal static List<DataGridViewColumn> VisibleColumns(DataGridView view)
        {
            // Visible columns in display order, the order that printing, searching and export all
            // use.
            return view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
        }

        // The data rows, without the grid's add-new line.
        internal static List<DataGridViewRow> VisibleRows(BrironexTrueDbGridNew dg)
        {
            // Rows whose Visible is false are skipped.
            return Enumerable.Range(0, dg.RowCount).Select(i => dg.Rows[i]).Where(r => r.Visible).ToList();
        }

        internal static string CellText(DataGridViewRow row, DataGridViewColumn col)
        {
            // FormattedValue gives the text as the grid shows it, so prints and searches match the
            // screen; null becomes an empty string.
            object value = row.Cells[col.Index].FormattedValue;
            return value == null ? "" : value.ToString();
        }

        // Index of the first visible row with a visible cell holding text (case ignored), or -1.
        internal static int FindRow(BrironexTrueDbGridNew dg, string text)
        {
            List<DataGridViewColumn> cols = VisibleColumns(dg);
            foreach (DataGridViewRow row in VisibleRows(dg))
            {
                // Only the row's visible cells are searched, by substring. For example, "ord"
                // matches a cell showing "Order 12".
                if (cols.Any(c => CellText(row, c).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    // This is the row's index in the grid, which callers set as the current row.
                    return row.Index;
                }
            }
            return -1;
        }

        // Writes the grid's visible rows and columns to an .xlsx workbook: captions in the first row,
        // then the values (numbers, dates and flags keep their type).
        internal static void ExportToExcel(BrironexTrueDbGridNew dg, string sheetName, string fileName)
        {
            List<DataGridViewColumn> cols = VisibleColumns(dg);
            using (XLWorkbook wb = new XLWorkbook())
            {
                // Characters a sheet name may not contain are removed, an empty result becomes
                // Sheet1, and the name is cut to 31 characters. For example, "Sales: 2/3" becomes
                // "Sales 23".
                string name = new string(sheetName.Where(ch => "[]:*?/\\".IndexOf(ch) < 0).ToArray()).Trim();
                IXLWorksheet ws = wb.Worksheets.Add(name == "" ? "Sheet1" : name.Substring(0, Math.Min(31, name.Length)));
                int r = 1;
                for (int c = 0; c < cols.Count; c++)
                {
                    ws.Cell(r, c + 1).SetValue(cols[c].HeaderText);
                }
                ws.Row(1).Style.Font.Bold = true;
                foreach (DataGridViewRow row in VisibleRows(dg))
                {
                    r++;
                    for (int c = 0; c < cols.Count; c++)
                    {
                        // The raw Value is read, not the displayed text, so value types reach the
                        // workbook.
                        object value = row.Cells[cols[c].Index].Value;
                        // Dates, flags and numeric values go in as typed cell values; strings and
                        // chars fall through to the next branch.
                        if (value is DateTime || value is bool || (value is IConvertible && !(value is string) && !(value is char)))
                        {
                            ws.Cell(r, c + 1).Value = value;
                        }
                        else if (value != null && value != DBNull.Value)
                        {
                            // Any other value is written as the text the grid displays; null
                            // leaves the cell empty.
                            ws.Cell(r, c + 1).SetValue(CellText(row, cols[c]));
                        }
                    }
                }
                // Column widths are fitted only after all cells are written, so they cover every
                // row.
                ws.Columns().AdjustToContents();
                wb.SaveAs(fileName);
            }
        }

        #endregion

        // A small prompt for one line of text; null when cancelled.
        internal static string AskText(IWin32Window owner, string caption, string prompt)
        {
            using (Form f = new Form())
            {
                TextBox txt = new TextBox { Left = 10, Top = 30, Width = 280 };
                Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 134, Top = 62 };
                Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 215, Top = 62 };
                f.Controls.AddRange(new Control[] { new Label { Text = prompt, Left = 10, Top = 8, AutoSize = true }, txt, btnOK, btnCancel });
                f.Text = caption;
                f.ClientSize = new System.Drawing.Size(300, 96);
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.MinimizeBox = f.MaximizeBox = false;
                f.ShowInTaskbar = false;
                // Enter presses OK and Esc presses Cancel, and each button's DialogResult closes
                // the prompt with that result.
                f.AcceptButton = btnOK;
                f.CancelButton = btnCancel;
                // Pressing OK with an empty box returns an empty string, not null.
                return f.ShowDialog(owner) == DialogResult.OK ? txt.Text : null;
            }
        }
    }
}
