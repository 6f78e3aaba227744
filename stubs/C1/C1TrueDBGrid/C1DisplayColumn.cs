// Stands in for ComponentOne's C1DisplayColumn (C1.Win.C1TrueDBGrid): how a column shows in a split.
namespace C1.Win.C1TrueDBGrid
{
    public class C1DisplayColumn
    {
        private bool buttonAlways;
        private bool buttonText;

        internal C1DisplayColumn(C1DataColumn dataColumn)
        {
            DataColumn = dataColumn;
        }

        public C1DataColumn DataColumn { get; private set; }

        public bool Visible
        {
            get { return DataColumn.GridColumn.Visible; }
            set { DataColumn.GridColumn.Visible = value; }
        }

        /// <summary>
        /// Keeps the column (and those left of it) in place when scrolling sideways.
        /// </summary>
        public bool Frozen
        {
            get { return DataColumn.GridColumn.Frozen; }
            set { DataColumn.GridColumn.Frozen = value; }
        }

        public bool Locked
        {
            get { return DataColumn.GridColumn.ReadOnly; }
            set { DataColumn.GridColumn.ReadOnly = value; }
        }

        /// <summary>
        /// ButtonAlways or ButtonText shows the cells as buttons; a click raises the grid's ButtonClick.
        /// </summary>
        public bool ButtonAlways
        {
            get { return buttonAlways; }
            set
            {
                buttonAlways = value;
                DataColumn.SetButton(buttonAlways || buttonText);
            }
        }

        public bool ButtonText
        {
            get { return buttonText; }
            set
            {
                buttonText = value;
                DataColumn.SetButton(buttonAlways || buttonText);
            }
        }
    }
}
