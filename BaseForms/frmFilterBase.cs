using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BaseForms
{
    /// <summary>
    /// Base of the filter dialogs: side by side lists of the database's rows with a tick column.
    /// After OK, Filter(i) holds the ids ticked in list i; after Cancel it is null.
    /// </summary>
    public class frmFilterBase : Form
    {
        private TableLayoutPanel tlpLists;
        private List<DataGridView> lists = new List<DataGridView>();
        private string[] filters;

        protected frmFilterBase(string title)
        {
            tlpLists = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 1, ColumnCount = 0 };
            Button btnOK = DialogLayout.NewButton("OK", DialogResult.OK);
            btnOK.Click += delegate { filters = lists.ConvertAll(TickedIDs).ToArray(); };
            DialogLayout.Create(this, tlpLists, title, new Size(320, 420), DialogLayout.NewButton("Cancel", DialogResult.Cancel), btnOK);
        }

        /// <summary>The ticked ids of list i comma-separated, e.g. "1,3"; null when none is ticked or on Cancel.</summary>
        protected string Filter(int i)
        {
            return filters == null ? null : filters[i];
        }

        /// <summary>Adds a list of the rows of dt (columns PKID and Name).</summary>
        protected void AddList(string caption, DataTable dt)
        {
            DataGridView dg = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                BackgroundColor = SystemColors.Window
            };
            dg.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "", Width = 30 });
            dg.Columns.Add("Name", caption);
            dg.Columns[1].ReadOnly = true;
            dg.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            foreach (DataRow dr in dt.Rows)
            {
                dg.Rows[dg.Rows.Add(false, dr["Name"])].Tag = dr["PKID"];
            }
            lists.Add(dg);
            tlpLists.ColumnCount = lists.Count;
            tlpLists.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            tlpLists.Controls.Add(dg, lists.Count - 1, 0);
            ClientSize = new Size(320 * lists.Count, 420);
        }

        private static string TickedIDs(DataGridView dg)
        {
            dg.EndEdit();
            List<string> ids = new List<string>();
            foreach (DataGridViewRow row in dg.Rows)
            {
                if (Convert.ToBoolean(row.Cells[0].Value))
                {
                    ids.Add(row.Tag.ToString());
                }
            }
            return ids.Count == 0 ? null : string.Join(",", ids);
        }
    }
}
