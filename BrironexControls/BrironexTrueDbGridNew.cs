using System;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace BrironexControls
{
    /// <summary>
    /// The list grid of the master forms. RowColumnChange reports each move of the cursor, onto
    /// the add-new line too; a new row is announced by BeforeAddNew.
    /// </summary>
    public class BrironexTrueDbGridNew : C1TrueDBGrid
    {
        public delegate void MyEventHandlerBeforeAddNew(object sender, System.ComponentModel.CancelEventArgs e);
        public delegate void MyEventHandlerOnRowColChange(object sender, RowColChangeEventArgs e);
        public delegate void MyEventHandlerOnBeforeColEdit(object sender, BeforeColEditEventArgs e);

        public event MyEventHandlerBeforeAddNew BeforeAddNew;
        public event MyEventHandlerOnRowColChange RowColumnChange;
        public event MyEventHandlerOnBeforeColEdit BeforeColumnEdit;

        private int rowIndex = -1;

        /// <summary>
        /// The context menu CTMSGrid holds "mnuItemSetGridLayout"; the base form handles its Click.
        /// </summary>
        public BrironexTrueDbGridNew()
        {
            CTMSGrid = new ContextMenuStrip();
            CTMSGrid.Items.Add(new ToolStripMenuItem("Set Grid Layout") { Name = "mnuItemSetGridLayout" });
            ContextMenuStrip = CTMSGrid;
        }

        public ContextMenuStrip CTMSGrid { get; private set; }
        public bool IsFilter { get; set; }
        public bool IsExtraFeature { get; set; }
        public bool IsUpdateBarcode { get; set; }
        public bool IsFormView { get; set; }

        /// <summary>
        /// Set by forms whose list holds only the rows the filter fetched; SetAutoCompleteFilter
        /// applies the filter bar again after a reload.
        /// </summary>
        public bool IsAutoComplete { get; set; }

        /// <summary>
        /// The row found by a search, shown selected; -1 selects none.
        /// </summary>
        public int RowIndex
        {
            get { return rowIndex; }
            set
            {
                rowIndex = value;
                ClearSelection();
                if (value >= 0 && value < Rows.Count)
                {
                    Rows[value].Selected = true;
                }
            }
        }

        public bool ContainsColumn(string name)
        {
            return Columns[name] != null;
        }

        public void ClearFilter()
        {
            foreach (C1DataColumn column in Columns)
            {
                column.FilterText = "";
            }
        }

        public void SetAutoCompleteFilter(object sender, EventArgs e, int i)
        {
            ApplyFilter();
        }

        protected override void OnBeforeInsert(C1.Win.C1TrueDBGrid.CancelEventArgs e)
        {
            base.OnBeforeInsert(e);
            System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs(e.Cancel);
            BeforeAddNew?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnBeforeColEdit(BeforeColEditEventArgs e)
        {
            base.OnBeforeColEdit(e);
            BeforeColumnEdit?.Invoke(this, e);
        }

        protected override void OnRowColChange(RowColChangeEventArgs e)
        {
            base.OnRowColChange(e);
            RowColumnChange?.Invoke(this, e);
        }
    }
}
