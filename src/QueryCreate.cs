/*
 * Shows a list of query definitions behind a password check and lets the user pin the selected
 * query to the menu. Each constructor opens the check dialog first and builds the form only if the
 * dialog accepts. CreateControls then extends the base toolbar and hands a query-designer service,
 * its two datasets and its unique column to the base list view. Pinning reads the current grid
 * row's PKID and QueryStepName and passes them to that service. The toolbar button and Ctrl+Alt+P
 * run the same pin routine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace MasterBase
{
    /// <summary>
    /// Summary description for QueryCreate.
    /// </summary>
    public class QueryCreate : frmMasterListView
    {
        private BrironexDataControls.DataSets.dsQueryStepMas dsQueryList;
        private BrironexDataControls.DataSets.dsQueryStepMas dsQuery;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton btnpinquery;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// If the check is refused, InitializeComponent and CreateControls are skipped and Close is
        /// called. The dialog is disposed on both paths.
        /// </summary>
        public QueryCreate()
        {
            Trekker07.Utilities.frmDBSysPswdCheck objDBSysPswdCheck = new Trekker07.Utilities.frmDBSysPswdCheck("Q");
            objDBSysPswdCheck.ShowDialog(this);
            if (objDBSysPswdCheck.Accepted)
            {
                InitializeComponent();
                FormInfo = "MasterBase.frmQueryCreate";
                CreateControls();
            }
            else
            {
                this.Close();
            }
            objDBSysPswdCheck.Dispose();
        }
        /// <summary>
        /// Works like the parameterless constructor. Tag is set after InitializeComponent and
        /// before CreateControls runs.
        /// </summary>
        public QueryCreate(object Tag)
        {
            Trekker07.Utilities.frmDBSysPswdCheck objDBSysPswdCheck = new Trekker07.Utilities.frmDBSysPswdCheck("Q");
            objDBSysPswdCheck.ShowDialog(this);
            if (objDBSysPswdCheck.Accepted)
            {
                InitializeComponent();
                this.Tag = Tag;
                FormInfo = "MasterBase.frmQueryCreate";
                CreateControls();
            }
            else
            {
                this.Close();
            }
            objDBSysPswdCheck.Dispose();
        }
        
        public override void CreateControls()
        {
            // The base controls are set up first. The separator and button are then appended after
            // the items already on tsAddOption.
            base.CreateControls();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnpinquery = new System.Windows.Forms.ToolStripButton();
            // 
            // toolStripSeparator6
            // 
            this.hlpBase.SetHelpTopic(this.toolStripSeparator6, null);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(89, 6);
            // 
            // btnpinquery
            // 
            this.hlpBase.SetHelpTopic(this.btnpinquery, null);           
            this.btnpinquery.Image = global::MasterBase.Properties.Resources.export_excel;
            this.btnpinquery.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnpinquery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnpinquery.Name = "btnpinquery";
            this.btnpinquery.Size = new System.Drawing.Size(89, 46);
            this.btnpinquery.Text = "Pin To Menu";
            this.btnpinquery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnpinquery.Click += new System.EventHandler(this.btnpinquery_Click);
            this.tsAddOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator6, this.btnpinquery});
            IsUploadImage = false;
            objwsBase = new wsTrekkerWinServices.wsQueryDesigner();
            // Through chained assignment, dsBaseList and dsQueryList both refer to the service's
            // dsQueryList. dsBase and dsQuery share dsQuery in the same way.
            dsBaseList = dsQueryList = ((wsTrekkerWinServices.wsQueryDesigner)(objwsBase)).dsQueryList;
            dsBase = dsQuery = ((wsTrekkerWinServices.wsQueryDesigner)(objwsBase)).dsQuery;
            UniqueColumn = objwsBase.UniqueColumn;
        }
        public override void SetFormLoad()
        {
            base.SetFormLoad();
            // The check keeps the hide step from touching a Connection column that the grid does
            // not contain.
            if (dgMain.ContainsColumn("Connection"))
            {
                this.dgMain.Splits[0].DisplayColumns["Connection"].Visible = false;
            }
        }

        private void btnpinquery_Click(object sender, EventArgs e)
        {
            PinQueryToMenu();
        }

        private void PinQueryToMenu()
        {
            // The pin runs only while the current row index is below RowCount. For example, with
            // an empty grid (RowCount 0, Row 0) nothing happens, and with RowCount 5 and Row 4 the
            // pin goes ahead.
            if (dgMain.RowCount > this.dgMain.Row)
            {
                try
                {
                    Int64 PKID = GeneralClass.BrironexConvert.ToInt64(((DataRowView)this.dgMain[this.dgMain.Row]).Row["PKID"]);
                    String QueryStepName = GeneralClass.BrironexConvert.ToString(((DataRowView)this.dgMain[this.dgMain.Row]).Row["QueryStepName"]);
                    // A true result shows the saved message. A false result is reported as a
                    // uniqueness message about the form name.
                    if (objwsBase.wsQueryPinToMenu(PKID, QueryStepName))
                    {
                        SystemClass.MessageClass.Show("Saved", "Pin to Menu");
                    }
                    else
                    {
                        SystemClass.MessageClass.Show("Unique", "Form Name", "Pin to Menu");
                    }
                }
                catch (Exception ex)
                {
                    // Failures from reading the row or from the service call are reported through
                    // ErrorHandling and are not rethrown.
                    SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "QueryCreate_PinQueryToMenu");
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Control == true && e.Alt == true)
            {
                // The shortcut needs FirstControlToFocused to be non-null as well as Ctrl+Alt+P.
                if (e.KeyCode == Keys.P && FirstControlToFocused != null)
                {
                    PinQueryToMenu();
                    // Handled is set only after PinQueryToMenu returns, and PinQueryToMenu shows its own
                    // messages, so the key is consumed whether the pin worked or not.
                    e.Handled = true;
                }
            }
        }


        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, and the base class is always
            // disposed afterwards.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Text = "Query Create";
            this.Name = "QueryCreate";
        }
        
    }
}
