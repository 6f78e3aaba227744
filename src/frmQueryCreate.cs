/*
 * Lets the user edit and save a query record and run its query text through a web service. The
 * constructors call InitializeComponent before CreateControls, and CreateControls then points the
 * binding source at the service's query table. SetFormLoad binds the name, query text, connection
 * and record-count boxes to that table. The filter buttons open modal dialogs and keep the chosen
 * filter strings in fields. Both run buttons send those strings to WsGetQueryResult together with
 * the value boxes, ID and dates. Execute fills the result grid, while Show Analysis opens a
 * separate window.
 */
using System;
using System.Windows.Forms;

namespace MasterBase
{
    public partial class frmQueryCreate : frmMasterFormView
    {
        #region Methods

        #region wsMethods

        /// <summary>
        /// This service instance is used only to run queries. The instance that holds the form's
        /// dataset is created separately in CreateControls.
        /// </summary>
        wsTrekkerWinServices.wsQueryDesigner objQueries = new wsTrekkerWinServices.wsQueryDesigner();
        private BrironexDataControls.DataSets.dsQueryStepMas dsQuery;
        /// <summary>
        /// Holds the latest query result. Each run replaces it.
        /// </summary>
        System.Data.DataSet dsQueryDesignerResult = new System.Data.DataSet();
        /// <summary>
        /// The filter fields below stay null until their dialog is first closed. Each later click
        /// overwrites them.
        /// </summary>
        private string AccountFilter;

        private string strFilterProduct;
        private string strFilterLocation;
        private string strFilterCustomer;
        private string strFilterVendor;

        #endregion

        #region Constructors

        public frmQueryCreate(object Tag)
        {
            InitializeComponent();
            this.Tag = Tag;
            CreateControls();
        }

        public frmQueryCreate(object Tag, long nUID)
        {
            InitializeComponent();
            this.Tag = Tag;
            this.nUID = nUID;
            CreateControls();
        }

        #endregion

        #region Events

        private void BtnShowAnalysis_Click(object sender, EventArgs e)
        {
            // Only an empty box is rejected. Text made only of spaces is still sent to the
            // service.
            if (rtbQueries.Text != "")
            {
                dsQueryDesignerResult = objQueries.WsGetQueryResult(rtbQueries.Text, strFilterProduct, strFilterVendor, strFilterCustomer, AccountFilter, txtValue1.Text, txtValue2.Text, txtID.Text, GeneralClass.BrironexConvert.ToDateTime(dtpFromDate.Value), GeneralClass.BrironexConvert.ToDateTime(dtpToDate.Value), GeneralClass.BrironexConvert.ToString(txtConnection.Text));

                // If the service returns no tables, nothing opens and no message is shown.
                if (dsQueryDesignerResult.Tables.Count > 0)
                {
                    // Each click opens a new window as a sibling under the same MDI parent. The
                    // window receives the whole result dataset, not just one table.
                    new frmQueryAnalysis(dsQueryDesignerResult) { MdiParent = this.MdiParent }.Show();
                }
            }
            else
            {
                SystemClass.MessageClass.Show("WrtQryExe", "Query Designer");
                return;
            }
        }

        public override void CreateControls()
        {
            objwsBase = new wsTrekkerWinServices.wsQueryDesigner();
            // dsBase and dsQuery refer to the same dataset owned by objwsBase. Rows the base class
            // reads or saves are therefore the ones the controls are bound to.
            dsBase = dsQuery = ((wsTrekkerWinServices.wsQueryDesigner)objwsBase).dsQuery;
            UniqueColumn = objwsBase.UniqueColumn;
            bsBase.DataSource = dsQuery.QueryStep_Mas;
            // Focus is set on Shown, because the text box cannot take focus before the form is
            // displayed.
            this.Shown += frmQueryCreate_Shown;
        }

        private void frmQueryCreate_Shown(object sender, EventArgs e)
        {
            txtQueryName.Focus();
        }

        private void cbotable_ValueChange(object sender, EventArgs e)
        {
            // Gives the column combo the chosen table, so its DataSource lists that table's
            // columns. cboColumns_TextChanged reads that DataSource.
            cboColumns.TableName = cbotable.Text;
        }

        private void cboSelectProcedure_ValueChange(object sender, EventArgs e)
        {
            // Gives the parameter combo the chosen procedure. cboParameter_TextChanged then looks
            // parameter types up in its DataSource.
            cboParameter.SpName = cboSelectProcedure.Text;
        }

        public override void SetFormLoad()
        {
            // OnPropertyChanged writes each edit into the current row at once. A null column shows
            // as an empty string.
            txtQueryName.DataBindings.Add("Text", bsBase, "QueryStepName", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "");
            rtbQueries.DataBindings.Add("Text", bsBase, "QueryString", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "");
            txtConnection.DataBindings.Add("Text", bsBase, "Connection", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "");
            txtNoOfRecord.DataBindings.Add("Text", bsBase, "NoOfRecord", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "");
        }
        private void btnCustomer_Click(object sender, EventArgs e)
        {
            BaseForms.frmFilterCustomer filterCustomer = new BaseForms.frmFilterCustomer();
            filterCustomer.ShowDialog(this);
            // The dialog result is not checked. Whatever the dialog exposes after it closes
            // replaces the earlier filter, and it must be read before Dispose.
            strFilterCustomer = filterCustomer.strFilterParty;
            filterCustomer.Dispose();
        }

        private void btnVendor_Click(object sender, EventArgs e)
        {
            BaseForms.frmFilterVendor filterVendor = new BaseForms.frmFilterVendor();
            filterVendor.ShowDialog(this);
            strFilterVendor = filterVendor.strFilterParty;
            filterVendor.Dispose();
        }

        private void btnProduct_Click(object sender, EventArgs e)
        {
            BaseForms.frmFilterProduct filterProduct = new BaseForms.frmFilterProduct();
            filterProduct.ShowDialog(this);
            strFilterProduct = filterProduct.strFilterProduct;
            // The product dialog also returns location IDs, which are kept next to the product
            // filter.
            strFilterLocation = filterProduct.strFilterLocationIDs;
            filterProduct.Dispose();
        }

        private void btnAccount_Click(object sender, EventArgs e)
        {
            BaseForms.frmFilterAccount filterAccount = new BaseForms.frmFilterAccount();

            filterAccount.ShowDialog(this);
            AccountFilter = filterAccount.strFilterParty;
            filterAccount.Dispose();
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            if (rtbQueries.Text != "")
            {
                dsQueryDesignerResult = objQueries.WsGetQueryResult(rtbQueries.Text, strFilterProduct, strFilterVendor, strFilterCustomer, AccountFilter, txtValue1.Text, txtValue2.Text, txtID.Text, GeneralClass.BrironexConvert.ToDateTime(dtpFromDate.Value), GeneralClass.BrironexConvert.ToDateTime(dtpToDate.Value), GeneralClass.BrironexConvert.ToString(txtConnection.Text));

                if (dsQueryDesignerResult.Tables.Count > 0)
                {
                    // Only the table named "Table" is shown in the grid. Show Analysis passes
                    // every table instead.
                    dgResult.BindData(dsQueryDesignerResult, "Table");
                }
            }
            else
            {
                SystemClass.MessageClass.Show("WrtQryExe", "Query Designer");
            }
        }

        private void cboColumns_TextChanged(object sender, EventArgs e)
        {
            if (cboColumns.Text != "")
            {
                // Single quotes are doubled so the name stays one string literal in the filter
                // expression. For example, Cust'Code becomes 'Cust''Code'. The type is taken from
                // the first match, and no match clears the box.
                System.Data.DataRow[] foundRows = ((System.Data.DataTable)cboColumns.DataSource).Select("ColumnsName ='" + cboColumns.Text.Replace("'", "''") + "'");
                txtType.Text = foundRows.Length > 0 ? foundRows[0]["ColumnType"].ToString() : "";
            }
            else
            {
                txtType.Text = "";
            }
        }

        private void cboParameter_TextChanged(object sender, EventArgs e)
        {
            if (cboParameter.Text != "")
            {
                // Uses the same lookup as the column combo, matching on PARAMETER_NAME and reading
                // DATA_TYPE.
                System.Data.DataRow[] foundRows = ((System.Data.DataTable)cboParameter.DataSource).Select("PARAMETER_NAME ='" + cboParameter.Text.Replace("'", "''") + "'");
                txtParameterType.Text = foundRows.Length > 0 ? foundRows[0]["DATA_TYPE"].ToString() : "";
            }
            else
            {
                txtParameterType.Text = "";
            }
        }

        public override void ReadData(SystemClass.General.FormMode nMode)
        {
            base.ReadData(nMode);
            // New records show the current user and today's date. View mode replaces both below.
            lblLastModifiedByDisplay.Text = SystemClass.General.objSystemDef.UserName;

            if (SystemClass.General.objSystemDef.DateFormat == "dd/MM/yyyy")
            {
                // The date is built by hand without zero padding. For example, day 5 and month 3
                // give "5/3/" followed by the four-digit year.
                lblLastModifiedDateDisplay.Text = System.DateTime.Today.Day.ToString() + "/" + System.DateTime.Today.Month.ToString() + "/" + System.DateTime.Today.Year.ToString();
            }
            else
            {
                lblLastModifiedDateDisplay.Text = System.DateTime.Today.ToShortDateString();
            }

            if (nMode == SystemClass.General.FormMode.ViewData)
            {
                // Reads row 0 of QueryStep_Mas, so a row must already be loaded in view mode or
                // the index fails.
                lblLastModifiedByDisplay.Text = dsQuery.QueryStep_Mas[0].UserName;
                lblLastModifiedDateDisplay.Text = " " + SystemClass.General.SetDate(dsQuery.QueryStep_Mas[0].DATE_MODIFIED);
            }

            // The grid style is applied again on every read.
            SetGridProperties(dgResult);
        }

        private void SetGridProperties(BrironexControls.BrironexFlexGrid dg)
        {
            dg.BackColor = System.Drawing.Color.White;
            dg.Styles.EmptyArea.BackColor = System.Drawing.Color.White;
            dg.Styles.Fixed.ForeColor = System.Drawing.Color.White;
            dg.Styles.Fixed.BackColor = System.Drawing.Color.FromArgb(46, 201, 240);
            dg.Styles.SelectedColumnHeader.BackColor = System.Drawing.Color.FromArgb(46, 201, 240);
            dg.Styles.Footer.BackColor = System.Drawing.Color.FromArgb(46, 201, 240);
            // Replaces the Fill docking with anchors on all four sides. The grid keeps its
            // position and stretches with its group box.
            dg.Dock = System.Windows.Forms.DockStyle.None;
            dg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right));
        }

        #endregion

        #endregion
    }
}
