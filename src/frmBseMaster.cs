/*
 * Shows a list of master records in an editable grid bound to dsBaseList and saves each row on its
 * own as the cursor leaves it. Loading runs SetRibbonButtons, then FormLoad, which calls
 * SetFormLoad, SetForm and SetSearchCondition in that order; SetForm fetches data, binds the grid
 * and applies user rights. A save copies one list row plus every child table into dsBase
 * (CreateSaveData), validates it through objwsBase, saves it, then copies the stored record back
 * into the list row. nUID, Remarks, dsImage and objDynamic are per-row state that is reset after
 * saves, reloads and row changes. Closing runs BaseExit, which saves a pending row and cancels the
 * close when that save fails.
 */
using System;
using BrironexControls;
using SystemClass;
using GeneralClass;
using C1.Win.C1TrueDBGrid;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using wsTrekkerWinServices;
using System.Drawing;
using BaseForms;
using System.ComponentModel;
using C1.Win.C1Sizer;
using ReportBase;
using BrironexDataControls;
using BrironexDataControls.DataSets;

namespace MasterBase
{
    public class frmBseMaster : frmBaseC1Form
    {
        #region Class Variables
        /// <summary>
        /// Not assigned in this class, yet SetForm, saving, deleting, refreshing and remarks all
        /// call it, so it has to be set before the form loads.
        /// </summary>
        internal wsMaster objwsBase;
        internal wsGeneralService objwsGeneral;
        public BrironexRibbonButton rbtnRefresh;
        public BrironexRibbonButton rbtnFormView;
        public BrironexRibbonButton rbtnEdit;
        public BrironexTrueDbGridNew dgName;
        public BrironexLabel lblTotalRecCount;
        /// <summary>
        /// Print settings start from the system defaults and are replaced by whatever the user
        /// picks in BasePrintOption.
        /// </summary>
        public short PageLength = 0;
        private dsMessage dsMessages;
        private frmDetailGridmsg frmMsg;
        /// <summary>
        /// Gate for dgName_RowColumnChange. It is set false after a failed save so that the row
        /// change caused by moving the cursor back is not saved again. It is set true by the next
        /// change and by BeforeAddNew.
        /// </summary>
        private bool IsValidRow;
        public bool IsDotMatrix = SystemClass.General.objSystemDef.DotMatrixPrinter;
        public bool IsThermal = SystemClass.General.objSystemDef.ThermalPrinter;
        public string PrinterName = "";
        public short NoOfCopies = 1;
        public bool IsAllowEdit = true;
        public bool IsFormView = true;
        public string FormInfo = "";
        public string StrTranLog = "";
        /// <summary>
        /// ClosedForm becomes true once BaseExit has let the form go, so a later FormClosing does
        /// not run BaseExit twice. UndoFormClose is the cancel value that BaseExit leaves for
        /// FormClosing.
        /// </summary>
        private bool ClosedForm;
        private bool UndoFormClose;
        /// <summary>
        /// Images picked for the current row in BaseUploadImage. CreateSaveData adds them to dsBase
        /// as the ImageDtl table, and they are dropped after a save or refresh.
        /// </summary>
        private DataSet dsImage;
        public BrironexDataSet dsBaseList;
        /// <summary>
        /// Last cell the grid cursor left, copied from each RowColumnChange event.
        /// </summary>
        public int dgNameLastColumn = 0;
        public int dgNameLastRow = 0;
        public Control FirstControlToFocused;
        public BrironexBindingSource bsBase;
        /// <summary>
        /// When true, FillDataTable leaves FKUserID untouched instead of stamping the current user
        /// into the row being saved.
        /// </summary>
        public bool PendingBills = false;

        /// <summary>
        /// When true, OpenForm does not give the detail form this list as ParentTran, and it passes
        /// the flag on.
        /// </summary>
        public bool IsFromMasterLog = false;

        /// <summary>
        /// Popup for the UserDefined column. It is set to null on reload and after a successful row
        /// save.
        /// </summary>
        public DynamicForms.frmDynamicpopUp objDynamic;

        private bool varIsPrint = true;
        private bool varIsPreview = true;
        private bool varIsRefresh = true;
        private bool varIsRemarks = true;
        private bool varIsPrintOption = true;
        private bool varIsNew = true;
        private bool varIsEdit = true;
        private bool varIsDelete = true;

        private System.ComponentModel.IContainer components = null;
        #endregion


        /// <summary>
        /// CreateBaseControls builds dgName, so MainGrid can only be pointed at it after that call;
        /// in the other order it would stay null and SetGridLayout would do nothing.
        /// </summary>
        public frmBseMaster()
        {
            InitializeComponent();
            CreateBaseControls();
            MainGrid = dgName;
        }

        #region Create Base Controls
        /// <summary>
        /// Builds the three extra ribbon buttons and the grid and wires their events. The buttons
        /// are placed on the ribbon later, in SetRibbonButtons at Load. Layout is suspended during
        /// the work and resumed at the end, and each BeginInit has a matching EndInit.
        /// </summary>
        public void CreateBaseControls()
        {
            this.IsUploadImage = true;

            objwsGeneral = new wsGeneralService();

            ((System.ComponentModel.ISupportInitialize)(this.slBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbnBase)).BeginInit();
            this.gbBase.SuspendLayout();
            this.SuspendLayout();

            // gbBase is anchored on all sides with a fixed size instead of docked, so it stretches
            // with the form from its set size.
            this.gbBase.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbBase.Dock = DockStyle.None;
            this.gbBase.Size = new System.Drawing.Size(1002, 642);

            // rbtnFormView
            this.rbtnFormView = new BrironexControls.BrironexRibbonButton("rbtnFormView", "Form View", "Alt+W", "To Edit/Add Detail Information (<i><u>Alt+W</u></i>)");
            this.rbtnFormView.AllowSelection = true;
            this.rbtnFormView.LargeImage = global::MasterBase.Properties.Resources.FormView;
            this.rbtnFormView.SmallImage = global::MasterBase.Properties.Resources.FormView;
            this.rbtnFormView.Click += new System.EventHandler(this.rbtnFormView_Click);

            // rbtnEdit
            this.rbtnEdit = new BrironexControls.BrironexRibbonButton("rbtnEdit", "Edit", "Alt+E", "To Edit Detail Information (<i><u>Alt+E</u></i>)");
            this.rbtnEdit.AllowSelection = true;
            this.rbtnEdit.LargeImage = global::MasterBase.Properties.Resources.EntryWiselist;
            this.rbtnEdit.SmallImage = global::MasterBase.Properties.Resources.EntryWiselist;
            this.rbtnEdit.Click += new System.EventHandler(this.rbtnEdit_Click);

            // rbtnRefresh
            this.rbtnRefresh = new BrironexControls.BrironexRibbonButton("rbtnRefresh", "Refresh", "Alt+R", "Updates The List (<i><u>Alt+R</u></i>)");
            this.rbtnRefresh.AllowSelection = true;
            this.rbtnRefresh.LargeImage = global::MasterBase.Properties.Resources.Draft3;
            // Only Refresh gets ribbon shortcut keys. Alt+W and Alt+E appear in the tooltip text,
            // and their keys are handled in SetKeyDown.
            this.rbtnRefresh.ShortcutKeys = Keys.R | Keys.Alt;
            this.rbtnRefresh.SmallImage = global::MasterBase.Properties.Resources.Draft3;
            this.rbtnRefresh.Click += new EventHandler(rbtnRefresh_Click);


            // dgName
            this.dgName = new BrironexControls.BrironexTrueDbGridNew();
            ((System.ComponentModel.ISupportInitialize)(this.dgName)).BeginInit();
            this.dgName.AllowAddNew = true;
            this.dgName.AllowDelete = true;
            this.dgName.AllowSort = false;
            this.dgName.IsFilter = false;
            this.dgName.CaptionHeight = 17;
            this.dgName.CellTips = C1.Win.C1TrueDBGrid.CellTipEnum.Floating;
            this.dgName.CellTipsDelay = 200;
            this.dgName.Dock = DockStyle.Fill;
            this.dgName.ExtendRightColumn = true;
            this.dgName.FetchRowStyles = true;
            this.dgName.FilterBar = true;
            this.dgName.GroupByCaption = "Drag a column header here to group by that column";
            this.dgName.Location = new System.Drawing.Point(3, 18);
            this.dgName.Name = "dgName";
            this.dgName.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.dgName.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.dgName.PreviewInfo.ZoomFactor = 75;
            this.dgName.RowHeight = 15;
            this.dgName.Size = new System.Drawing.Size(1010, 414);
            this.dgName.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.dgName.TabIndex = 0;
            this.dgName.WrapCellPointer = true;

            // Grid events drive the saving. BeforeAddNew saves the row above the new row,
            // RowColumnChange saves the row being left, and BeforeDelete sends deletes through
            // BaseDelete. BeforeColumnEdit blocks edits of saved rows without edit rights, and
            // ButtonClick opens the user-defined popup.
            this.dgName.BeforeAddNew += new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerBeforeAddNew(this.dgName_BeforeAddNew);
            this.dgName.RowColumnChange += new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerOnRowColChange(this.dgName_RowColumnChange);
            this.dgName.BeforeDelete += new C1.Win.C1TrueDBGrid.CancelEventHandler(this.dgName_BeforeDelete);
            this.dgName.ButtonClick += new C1.Win.C1TrueDBGrid.ColEventHandler(this.dgName_ButtonClick);
            this.dgName.BeforeColumnEdit += new BrironexTrueDbGridNew.MyEventHandlerOnBeforeColEdit(this.dgName_BeforeColumnEdit);

            // The grid context menu shows its layout item only when the ribbon's layout button is
            // enabled.
            dgName.CTMSGrid.Opening += new System.ComponentModel.CancelEventHandler(this.CTMSGrid_Opening);

            this.gbBase.Controls.Add(this.dgName);
            ((System.ComponentModel.ISupportInitialize)(this.slBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbnBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgName)).EndInit();
            this.gbBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Properties
        /// <summary>
        /// The eight Is...Button properties only hold flags. SetUserRights narrows them, and
        /// SetControls copies them onto the buttons and grid when SetForm runs. A derived form can
        /// turn one off before load; print and delete stay off whatever the rights say.
        /// </summary>
        public bool IsPrintButton
        {
            get
            {
                return this.varIsPrint;
            }
            set
            {
                varIsPrint = value;
            }
        }

        public bool IsPreviewButton
        {
            get
            {
                return this.varIsPreview;
            }
            set
            {
                varIsPreview = value;
            }
        }

        public bool IsRefreshButton
        {
            get
            {
                return varIsRefresh;
            }
            set
            {
                varIsRefresh = value;
            }
        }

        public bool IsRemarksButton
        {
            get
            {
                return varIsRemarks;
            }
            set
            {
                varIsRemarks = value;
            }
        }

        public bool IsPrintOptionButton
        {
            get
            {
                return varIsPrintOption;
            }
            set
            {
                varIsPrintOption = value;
            }
        }

        /// <summary>
        /// Unlike print and delete, New and Edit are overwritten outright by SetUserRights when a
        /// rights row exists, so setting them false before load does not stick.
        /// </summary>
        public bool IsNewButton
        {
            get
            {
                return varIsNew;
            }
            set
            {
                varIsNew = value;
            }
        }

        public bool IsEditButton
        {
            get
            {
                return varIsEdit;
            }
            set
            {
                varIsEdit = value;
            }
        }

        public bool IsDeleteButton
        {
            get
            {
                return varIsDelete;
            }
            set
            {
                varIsDelete = value;
            }
        }
        #endregion

        #region USERDEFINED METHODS

        //*************************** START ***********************************
        private void frmBseMaster_Load(object sender, EventArgs e)
        {
            // Runs before FormLoad so that the label and the Edit, FormView and Refresh buttons
            // exist when SetForm later sets the count and the button state.
            this.SetRibbonButtons();
            this.FormLoad(sender, e);
        }

        /// <summary>
        /// Hides the base buttons a list does not use, puts Edit and Form View next to the Home
        /// group's first items and Refresh at its end, and adds the quick-access items, the Options
        /// tab and the record-count label.
        /// </summary>
        private void SetRibbonButtons()
        {
            this.rbtnLock.Visible = false;
            this.rbtnSave.Visible = false;
            this.rbtnCancel.Visible = false;
            this.rbtnCancelChanges.Visible = false;
            this.rbtnDraft.Visible = false;
            this.rbtnPrintBarcode.Visible = false;
            this.rbtnSetRibbonLayout.Visible = false;

            rgbHome.Items.Insert(2, rbtnEdit);
            rgbHome.Items.Insert(3, rbtnFormView);
            rgbHome.Items.Add(rbtnRefresh);

            rbnBase.QatItemsHolder.Add(this.rbtnNew);
            rbnBase.QatItemsHolder.Add(this.rbtnFormView);
            rbnBase.QatItemsHolder.Add(this.rbtnPrint);
            rbnBase.QatItemsHolder.Add(this.rbtnRefresh);

            rtabOptions = new BrironexRibbonTab { Name = "rtabOptions", Text = "&6.Options" };
            this.rbnBase.Tabs.Add(rtabOptions);

            this.lblTotalRecCount = new BrironexControls.BrironexLabel();
            this.lblTotalRecCount.Text = "Total Records: 0";
            this.lblTotalRecCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblTotalRecCount.Width = this.Width - 20;
            this.lblTotalRecCount.Font = new System.Drawing.Font("Calibri", 11.5F, FontStyle.Bold);
            this.lblTotalRecCount.ForeColor = System.Drawing.Color.FromArgb(0, 118, 213);
            this.lblTotalRecCount.Padding = new System.Windows.Forms.Padding(10, 0, 30, 5);
            this.lblTotalRecCount.TextAlign = ContentAlignment.MiddleRight;
            // Docked above the grid, which fills the rest of gbBase and would otherwise cover it, and as
            // high as its text needs.
            this.lblTotalRecCount.Dock = DockStyle.Top;
            this.lblTotalRecCount.Height = this.lblTotalRecCount.PreferredHeight;
            
            this.gbBase.Controls.Add(this.lblTotalRecCount);

        }


        
        /// <summary>
        /// Order matters. SetFormLoad sets the layout and the add/update flags from IsAllowEdit,
        /// SetForm loads and binds the data and applies rights, and SetSearchCondition then places
        /// the cursor in the loaded rows. Errors are reported and the form still opens.
        /// </summary>
        private void FormLoad(object sender, EventArgs e)
        {
            try
            {
                this.rbnBase.Minimized = SystemClass.General.objSystemDef.MinRibbon;
                dgName.AllowAddNew = true;
                dgName.AllowDelete = true;
                dgName.AllowUpdate = true;
                dgName.Dock = DockStyle.Fill;

                dgName.IsExtraFeature = true;
                dgName.IsUpdateBarcode = false;

                this.StartPosition = FormStartPosition.CenterParent;

                SetFormLoad();
                this.Text = BaseForms.UIGeneral.GetLangCaptions(this.Text);
                SetForm();
                SetSearchCondition();

                // The form's Tag is copied into both datasets' extended properties after the data
                // is loaded.
                dsBaseList.ExtendedProperties["Tag"] = this.Tag;
                dsBase.ExtendedProperties["Tag"] = this.Tag;
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("NtValid", ex, true, ex.Message, "frmBase_FrmBase_Load");
            }
        }

        /// <summary>
        /// Full reload, skipped while IsDisposing is set. The list is emptied before the service
        /// call. The popup and remark text cached for an earlier row are dropped so they cannot be
        /// saved against a row from the new data.
        /// </summary>
        public void SetForm()
        {
            if (!IsDisposing)
            {
                try
                {
                    dsBaseList.Clear();
                    objwsBase.wsGetData();

                    objDynamic = null;

                    Remarks = null;

                    ReadData();

                    dgName.Focus();

                    // The unique column is frozen when the grid has it, so it stays in view during
                    // horizontal scrolling.
                    if (UniqueColumn != "" && dgName.ContainsColumn(UniqueColumn))
                    {
                        dgName.Splits[0].DisplayColumns[UniqueColumn].Frozen = true;
                    }
                    // SetUserRights must run before SetControls, because SetControls applies the
                    // flags SetUserRights has just computed. PostSetForm is the derived-form hook
                    // that runs after both and before the count is shown.
                    this.SetUserRights();
                    this.SetControls();
                    this.PostSetForm();
                    BaseSetTotalRecCount();
                }
                catch (Exception ex)
                {
                    SystemClass.MessageClass.ErrorHandling("Exception", ex, true, "Problem in Getting Data", "frmBseMaster_SetForm");
                }
            }
        }

        public virtual void PostSetForm()
        {
        }
        /// <summary>
        /// Finds the rights row keyed by this form's Tag. Print and delete are ANDed with their
        /// rights, and preview follows print. For example, with RightPrint true but IsPrintButton
        /// set false by a derived form, both stay false. Nothing changes when no row matches.
        /// </summary>
        private void SetUserRights()
        {
            DataRow drRow = SystemClass.General.gbldsRights.Tables[0].Rows.Find(GeneralClass.BrironexConvert.ToInt64(this.Tag));
            if (drRow != null)
            {
                IsPrintButton = IsPrintButton && GeneralClass.BrironexConvert.ToBoolean(drRow["RightPrint"]);
                IsPreviewButton = IsPrintButton;
                IsNewButton = GeneralClass.BrironexConvert.ToBoolean(drRow["RightAdd"]);
                IsDeleteButton = IsDeleteButton && GeneralClass.BrironexConvert.ToBoolean(drRow["RightDelete"]);
                IsEditButton = GeneralClass.BrironexConvert.ToBoolean(drRow["RightEdit"]);
            }
            // The rights row with key 3 controls layout changes. When its RightNoAccess is true,
            // the layout button is disabled and every column resize is cancelled through
            // dgName_ColResize.
            drRow = SystemClass.General.gbldsRights.Tables[0].Rows.Find(3);
            if (drRow != null)
            {
                bool IsAccessable = !(GeneralClass.BrironexConvert.ToBoolean(drRow["RightNoAccess"]));
                rbtnSetGridLayout.Enabled = IsAccessable;
                if (!IsAccessable)
                {
                    this.dgName.ColResize += new ColResizeEventHandler(dgName_ColResize);
                }

            }
        }

        void dgName_ColResize(object sender, ColResizeEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Applies the flags to the ribbon and grid. When gblboolNepalGST is set, delete is turned
        /// off and hidden before the flags are applied.
        /// </summary>
        private void SetControls()
        {
            
            if (SystemClass.General.gblboolNepalGST == true)
            {
                IsDeleteButton = false;
                rbtnDelete.Visible = false;
            }


            rbtnPrint.Enabled = IsPrintButton;
            rbtnPreview.Enabled = IsPrintButton;
            rbtnPrintOptions.Enabled = IsPrintButton;
            rbtnNew.Enabled = IsNewButton;
            // Delete needs both the delete right and IsAllowEdit, and dgName_BeforeDelete checks
            // the same pair.
            rbtnDelete.Enabled = (IsDeleteButton && this.IsAllowEdit);
            rbtnFormView.Enabled = this.IsFormView;
            rbtnFormView.Visible = this.IsFormView;

            this.dgName.AllowAddNew = this.IsNewButton;
            this.dgName.IsFormView = this.IsFormView;
            // Grid delete can only be narrowed here, never turned back on. FormLoad sets it true
            // before SetForm runs.
            this.dgName.AllowDelete = this.dgName.AllowDelete && this.IsDeleteButton;
        }

        private void rbtnRefresh_Click(object sender, EventArgs e)
        {
            BaseRefresh();
        }
        private void rbtnFormView_Click(object sender, EventArgs e)
        {
            OpenForm(FormInfo, false, false);
        }
        /// <summary>
        /// Same detail form as Form View, but with IsFromEdit set, which sets CloseForm on it.
        /// </summary>
        private void rbtnEdit_Click(object sender, EventArgs e)
        {
            OpenForm(FormInfo, false, true);
        }
        #endregion

        #region COMMANDS
        /// <summary>
        /// IsFromNew makes OpenForm pass PKID 0 instead of the current row's key.
        /// </summary>
        public override void BaseNew()
        {
            OpenForm(FormInfo, true, false);
        }

        /// <summary>
        /// Saves list row RowNo and returns false on any failure. It returns true without doing
        /// anything when the list is empty. Blocking messages from wsValidData stop the save, while
        /// warnings are only shown. When dsBase carries a ValidateSPName, each row the procedure
        /// returns becomes one line of the message and also stops the save, so two rows "A" and "B"
        /// give "A\r\nB\r\n".
        /// </summary>
        public bool BaseSave(int RowNo)
        {
            bool IsSave = true;
            try
            {
                // Commits the cell being edited so the row holds its latest value before it is
                // copied.
                if (dgName.EditActive)
                {
                    dgName.UpdateData();
                }
                if (dsBaseList.Tables[0].Rows.Count > 0)
                {
                    CreateSaveData(RowNo);
                    FillDataTable();
                    dsMessages = objwsBase.wsValidData();
                    if (dsMessages.Messages.Count <= 0)
                    {
                        if (BrironexConvert.ToString(dsBase.ExtendedProperties["ValidateSPName"]) != "")
                        {
                            DataSet dsTemp = objwsBase.wsValidDataSP();
                            if (dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
                            {
                                string strMsg = "";
                                foreach (DataRow dr in dsTemp.Tables[0].Rows)
                                {
                                    strMsg += dr[0].ToString() + "\r\n";
                                }
                                SystemClass.MessageClass.Show(strMsg, SystemClass.General.gblstrRGProductName);
                                IsSave = false;
                            }
                        }

                        if (dsMessages.Warnings.Count > 0)
                        {
                            frmMsg = new frmDetailGridmsg();
                            frmMsg.Show(dsMessages.Warnings, "Message", frmDetailGridmsg.BrironexMessageBoxButtons.OK, this);
                        }
                        if (IsSave)
                        {
                            if (SaveData())
                            {
                                try
                                {
                                    // After saving, the remark and image caches are dropped so the
                                    // next row starts empty. The stored record, fetched by the new
                                    // nUID, overwrites the list row so keys and server-set values
                                    // show in the grid.
                                    Remarks = null;
                                    dsImage = null;
                                    objwsBase.wsGetUniqueData(nUID);
                                    if (dsBase.Tables.Count > 0 && dsBase.Tables[0].Rows.Count > 0)
                                    {
                                        dsBaseList.Tables[0].UpdateRowByItemArray(dsBase.Tables[0].Rows[0], dsBaseList.Tables[0].Rows[RowNo]);
                                    }

                                    if (dsBaseList.Tables[0].Columns.Contains("ModeForm"))
                                    {
                                        dsBaseList.Tables[0].Rows[RowNo]["ModeForm"] = 1;
                                    }
                                    // Child tables are emptied because CreateSaveData copies every
                                    // row of them into each save, and old detail rows would
                                    // otherwise go with the next record.
                                    int TableIndex = 0;
                                    foreach (DataTable dt in dsBaseList.Tables)
                                    {
                                        if (TableIndex > 0)
                                        {
                                            dsBaseList.Tables[TableIndex].Clear();
                                        }
                                        TableIndex = TableIndex + 1;
                                    }
                                    // AcceptChanges marks the row Unchanged, so IsRowAddOrModified
                                    // no longer picks it up and it is not saved again on the next
                                    // row change or on exit.
                                    dsBaseList.AcceptChanges();
                                }
                                catch (Exception ex)
                                {
                                    SystemClass.MessageClass.ErrorHandling("NtValid", ex, true, ex.Message, "frmBase_FrmBase_AfterSave");
                                    IsSave = false;
                                }
                            }
                            else
                            {

                                SystemClass.MessageClass.Show("ProbSaveData", "Save Data");
                                IsSave = false;
                            }
                        }
                    }
                    else
                    {
                        frmMsg = new frmDetailGridmsg();
                        frmMsg.Show(dsMessages.Messages, SystemClass.MessageClass.GetMessage("SaveNtAllow"), frmDetailGridmsg.BrironexMessageBoxButtons.OK, this);
                        IsSave = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, "Problem in Saving Data", "frmBseMaster_BaseSave");
                IsSave = false;
            }
            return IsSave;
        }

        public override void BasePrint()
        {
            // The button is disabled while printing runs, so a second click is not taken during
            // that time.
            rbtnPrint.Enabled = false;
            SetPrintPreview("Print");
            rbtnPrint.Enabled = true;
        }

        public override void BasePreview()
        {
            rbtnPreview.Enabled = false;
            SetPrintPreview("Preview");
            rbtnPreview.Enabled = true;
        }

        /// <summary>
        /// The row check leaves out the add-new row past the end of the table. dsBase is filled
        /// from the current row before the reference check. A non-empty result from
        /// wsCheckReferences is shown and nothing is deleted; an empty one leads to delete and a
        /// full refresh.
        /// </summary>
        public override void BaseDelete()
        {
            try
            {
                string strRef = "";
                if (dsBaseList.Tables[0].Rows.Count > dgName.Row)
                {
                    if (SystemClass.MessageClass.ShowYesNoMsg("WntToDel", "Confirm Delete", MessageBoxDefaultButton.Button1))
                    {
                        CreateSaveData(dgName.Row);
                        strRef = objwsBase.wsCheckReferences();
                        if (strRef == string.Empty)
                        {
                            objwsBase.wsDeleteData();
                            this.BaseRefresh();

                        }
                        else
                        {
                            SystemClass.MessageClass.Show("Reference", strRef, "Delete Check");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("DelNtPoss", ex, true, ex.Message, "Master_DeleteData");
            }
        }

        /// <summary>
        /// The dialog opens with the current settings. The chosen values replace them and are
        /// stored as report parameters under this form's Name. ShowOption's return value is the
        /// dot-matrix choice.
        /// </summary>
        public override void BasePrintOption()
        {
            frmPrintoptions frmOptions = new frmPrintoptions(IsDotMatrix, PageLength, NoOfCopies, IsThermal, PrinterName);
            IsDotMatrix = frmOptions.ShowOption();
            PageLength = frmOptions.PageLength;
            NoOfCopies = frmOptions.NoOfCopies;
            IsThermal = frmOptions.IsThermal;
            PrinterName = frmOptions.PrinterName;

            string[] strParameters = { "UseDotMatrix", "PageLength", "NoOfCopies", "IsThermal", "PrinterName" };
            string[] strValues = { IsDotMatrix.ToString(), PageLength.ToString(), NoOfCopies.ToString(), BrironexConvert.ToString(IsThermal), PrinterName };
            objwsGeneral.wsSetRptParameter(strParameters, strValues, this.Name, false);
        }

        public override void SetGridLayout()
        {
            if (this.MainGrid != null)
            {
                UIGeneral.SetGridLayout((BrironexTrueDbGridNew)this.MainGrid, this, this.Name, true);
            }
        }

        /// <summary>
        /// Saves every grid and dropdown found under the form, then the form position, and confirms
        /// with a message.
        /// </summary>
        public override void BaseSaveLayout()
        {
            this.SaveGridColProperties(this.Controls);
            base.SetFormPosition();
            SystemClass.MessageClass.Show("LaySave", true);
        }

        /// <summary>
        /// Lighter than SetForm. It clears IsDisposing so later SetForm calls are not skipped,
        /// drops any active edit and filter and the picked images, reloads, recounts and clears the
        /// selection. It neither empties dsBaseList first nor resets Remarks and objDynamic.
        /// </summary>
        public virtual void BaseRefresh()
        {
            IsDisposing = false;
            dgName.EditActive = false;
            dgName.ClearFilter();

            dsImage = null;

            objwsBase.wsGetData();
            BaseSetTotalRecCount();
            dgName.SelectedRows.Clear();
        }

        public virtual void BaseSetTotalRecCount()
        {
            // The label is created at Load in SetRibbonButtons, so a call before that does
            // nothing. In auto-complete mode the count comes from the service, not from the rows
            // in the table.
            if (lblTotalRecCount != null)
            {
                if (dgName.IsAutoComplete)
                {
                    lblTotalRecCount.Text = "Total Records: " + objwsBase.wsGetTotalRecCount().ToString();
                }
                else
                {
                    lblTotalRecCount.Text = "Total Records: " + dsBaseList.Tables[0].Rows.Count.ToString();
                }
            }
        }

        /// <summary>
        /// Excel export of the grid is allowed only for administrators; other users get a message.
        /// </summary>
        public override void BaseOptions1Click()
        {
            if (SystemClass.General.objSystemDef.IsAdmin)
            {
                BaseExportToExcel(this.dgName, "");
            }
            else
            {
                SystemClass.MessageClass.Show("DontAdminRight");
            }
        }


        public override void ExportToExcel()
        {
            if (SystemClass.General.objSystemDef.IsAdmin)
            {
                BaseOptions1Click();
            }
            else
            {
                SystemClass.MessageClass.Show("DontAdminRight");
            }
        }

        public override void FormView()
        {
            OpenForm(this.FormInfo, false, false);
        }

        private void BaseHelp()
        {
            new frmHelp().Show();
        }

        /// <summary>
        /// SetSearchCondition already ran in FormLoad. It runs again after the grid has focus so
        /// the cursor ends on the searched row or the new-row position.
        /// </summary>
        private void frmBseMaster_Shown(object sender, EventArgs e)
        {
            dgName.Focus();
            SetSearchCondition();
        }

        /// <summary>
        /// BaseExit either saves and lets the form go or sets UndoFormClose so the close is
        /// cancelled. If dsBaseList is null, BaseExit does nothing and the close goes ahead with
        /// UndoFormClose's earlier value.
        /// </summary>
        private void frmBseMaster_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ClosedForm)
            {
                BaseExit();
                e.Cancel = UndoFormClose;
            }
        }

        /// <summary>
        /// Saves the row the cursor has just left. After a failed save the cursor is sent back to
        /// that row, and IsValidRow false makes the change this causes skip saving; the else branch
        /// then re-arms the flag.
        /// </summary>
        private void dgName_RowColumnChange(object sender, RowColChangeEventArgs e)
        {
            dgNameLastColumn = e.LastCol;
            dgNameLastRow = e.LastRow;

            if (IsValidRow)
            {
                // Runs only on a real row change out of a row that exists in the table. Column moves
                // within the same row, and leaving the add-new row past the end, are skipped.
                if (e.LastRow != dgName.Row && e.LastRow <= dsBaseList.Tables[0].Rows.Count - 1)
                {
                    // nUID takes the key of the row being entered before the save, 0 for the add-new
                    // row. SaveData then overwrites it with the key of the saved row.
                    nUID = dgName.Row < dsBaseList.Tables[0].Rows.Count ? BrironexConvert.ToInt64(dsBaseList.Tables[0].Rows[dgName.Row]["PKID"]) : 0;
                    // Only Added or Modified rows are saved; Unchanged rows pass without a service
                    // call.
                    if (IsRowAddOrModified(e.LastRow))
                    {
                        // Moving down always tries to save. Moving up saves only when the row has
                        // a value in UniqueColumn. For example, leaving a dirty row 5 for row 3
                        // with an empty unique value saves nothing and leaves the row dirty, while
                        // leaving it for row 6 runs validation.
                        if (e.LastRow <= dgName.Row || BrironexConvert.ToString(dsBaseList.Tables[0].Rows[e.LastRow][this.UniqueColumn]) != "")
                        {
                            if (!BaseSave(e.LastRow))
                            {
                                IsValidRow = false;
                                dgName.Row = e.LastRow;

                            }
                            else
                            {
                                objDynamic = null;
                            }
                        }
                    }
                }
            }
            else if (!IsValidRow)
            {
                IsValidRow = true;
            }
            // The remark is cleared on every cell change so CreateSaveData and BaseRemark load the
            // remark of the row now current.
            Remarks = null;
        }
        private void dgName_BeforeDelete(object sender, C1.Win.C1TrueDBGrid.CancelEventArgs e)
        {
            // Without the delete right or IsAllowEdit, the delete is dropped without a prompt.
            if (IsDeleteButton && this.IsAllowEdit)
            {
                BaseDelete();
            }
            // BaseDelete deletes through the service and reloads the list, so the grid removes no row itself.
            e.Cancel = true;
        }

        /// <summary>
        /// Entering the add-new row first saves the dirty row above it. On success that row's PKID
        /// takes the new nUID, so later saves treat it as Modify. On failure the cursor goes back
        /// and the add is cancelled. For example, with 10 rows, moving to the new row saves row 9.
        /// </summary>
        private void dgName_BeforeAddNew(object sender, System.ComponentModel.CancelEventArgs e)
        {
            IsValidRow = true;
            if (dgName.Row > 0 && dsBaseList.Tables[0].Rows.Count >= dgName.Row - 1 && IsRowAddOrModified(dgName.Row - 1))
            {
                if (BaseSave(dgName.Row - 1))
                {
                    dsBaseList.Tables[0].Rows[dgName.Row - 1]["PKID"] = this.nUID;
                }
                else
                {
                    dgName.Row = dgName.Row - 1;
                    dgName.Bookmark = dgName.Row;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Without edit rights, only rows with a stored key (PKID above 0) are locked. Rows not yet
        /// saved stay editable, so a user with the Add right alone can still type new records.
        /// </summary>
        private void dgName_BeforeColumnEdit(object sender, C1.Win.C1TrueDBGrid.BeforeColEditEventArgs e)
        {
            if (!IsEditButton)
            {
                if (dgName.Row >= 0 && dsBaseList.Tables[0].Rows.Count > dgName.Row && GeneralClass.BrironexConvert.ToInt32(dsBaseList.Tables[0].Rows[dgName.Row]["PKID"]) > 0)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Reacts only to the UserDefined column's button, and only when a user-defined form is
        /// configured.
        /// </summary>
        private void dgName_ButtonClick(object sender, ColEventArgs e)
        {
            try
            {
                if (e.Column.DataColumn.DataField.ToUpper() == "USERDEFINED" && GeneralClass.BrironexConvert.ToString(UserDefinedFormID) != "")
                {
                    UserDefined();
                }
                
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "PurchaseInvoice_dgInvDtl_ButtonClick");
            }
        }

        /// <summary>
        /// The popup gets the row's PKID padded on the right to 12 characters, or "0" for an
        /// unsaved row, so 45 becomes "45" followed by ten spaces. It is shown modally, then
        /// disposed, and the field is cleared.
        /// </summary>
        public void UserDefined()
        {
            if (objDynamic == null)
            {
                objDynamic = new DynamicForms.frmDynamicpopUp(UserDefinedFormID, (GeneralClass.BrironexConvert.ToInt64(dsBaseList.Tables[0].Rows[dgName.Row]["PKID"])) > 0 ? (GeneralClass.BrironexConvert.ToInt64(dsBaseList.Tables[0].Rows[dgName.Row]["PKID"])).ToString().PadRight(12) : "0", "", objwsBase);
            }
            objDynamic.ShowDialog(this);
            objDynamic.Dispose();
            objDynamic = null;

        }

        void CTMSGrid_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.dgName.CTMSGrid.Items["mnuItemSetGridLayout"].Visible = this.rbtnSetGridLayout.Enabled;
        }

        public virtual void CreateControls()
        {
            CreateRibbonTabs("");
        }
        /// <summary>
        /// Loads the saved grid layout and reads this form's UserDefinedDetailForm setting. When
        /// that setting is a positive number, a locked button column named UserDefined is added.
        /// AllowAddNew and AllowUpdate follow IsAllowEdit, and SetControls later narrows
        /// AllowAddNew further to IsNewButton.
        /// </summary>
        public virtual void SetFormLoad()
        {
            UIGeneral.LoadLayout(dgName, "");
            dgName.AllowFilter = true;
            UserDefinedFormID = objwsGeneral.wsGetRibbonLayout(dgName.FindForm().Name, "UserDefinedDetailForm");
            
            if (BrironexConvert.ToInt64(UserDefinedFormID) > 0 && !dgName.ContainsColumn("UserDefined"))
            {
                C1.Win.C1TrueDBGrid.C1DataColumn dc = new C1.Win.C1TrueDBGrid.C1DataColumn();
                dc.DataField = "UserDefined";
                dc.Caption = "User Defined";
                this.dgName.Columns.Add(dc);
                this.dgName.Splits[0].DisplayColumns["UserDefined"].ButtonAlways = true;
                this.dgName.Splits[0].DisplayColumns["UserDefined"].ButtonText = true;
                this.dgName.Splits[0].DisplayColumns["UserDefined"].Locked = true;
                this.dgName.Splits[0].DisplayColumns["UserDefined"].Visible = true;
            }

            dgName.ColumnFooters = false;
            if (!IsAllowEdit)
            {
                dgName.AllowAddNew = false;
                dgName.AllowUpdate = false;
            }
            else
            {
                dgName.AllowAddNew = true;
                dgName.AllowUpdate = true;
            }
        }
        /// <summary>
        /// Binds the grid to the first table of dsBaseList. A derived form overrides this to bind
        /// differently.
        /// </summary>
        public virtual void ReadData()
        {
            dgName.SetDataBinding(dsBaseList, dsBaseList.Tables[0].TableName, true);
        }
        public virtual bool ValidData()
        {
            return true;
        }
        public virtual dsMessage ValidData(int RowNo, long nUID)
        {
            return null;
        }
        /// <summary>
        /// Saves dsBase through the service. nUID becomes the returned key, and any error text is
        /// shown even when a key comes back. Success means a key above 0; for example, 0 with a
        /// message shows that message, and BaseSave then adds ProbSaveData.
        /// </summary>
        public virtual bool SaveData()
        {
            string ErrMsg = "";
            nUID = objwsBase.wsSaveData(ref ErrMsg);
            if (!string.IsNullOrEmpty(ErrMsg))
            {
                SystemClass.MessageClass.Show(ErrMsg, SystemClass.General.gblstrRGProductName);
            }
            return (nUID > 0);
        }
        public virtual void UndoData()
        { 
        }
        public virtual void FillDataInControls()
        {
        }
        /// <summary>
        /// Needs CreateSaveData first, because it writes into dsBase's first row, the row being
        /// saved.
        /// </summary>
        public virtual void FillDataTable()
        {
            if (!PendingBills)
            {
                dsBase.Tables[0].Rows[0]["FKUserID"] = SystemClass.General.objSystemDef.UserID;
            }
        }

        /// <summary>
        /// Commits the current edit and saves the current row only when it is dirty and has a
        /// unique value. A dirty row with an empty unique value is left unsaved and the form still
        /// closes. A failed save sets UndoFormClose and leaves ClosedForm false, so the form stays
        /// open.
        /// </summary>
        public override void BaseExit()
        {
            if (dsBaseList != null)
            {
                int RowNo = GetRowNo();
                bool IsSave = true;
                dgName.UpdateData();
                if (dsBaseList.Tables[0].Rows.Count > 0 && IsRowAddOrModified(RowNo))
                {
                    if (this.UniqueColumn != string.Empty && BrironexConvert.ToString(dsBaseList.Tables[0].Rows[RowNo][this.UniqueColumn]) != string.Empty)
                    {
                        if (!BaseSave(RowNo))
                        {
                            IsSave = false;
                        }
                    }
                }
                if (IsSave)
                {
                    UndoFormClose = false;
                    ClosedForm = true;
                    base.BaseExit();

                }
                else
                {
                    UndoFormClose = true;
                }
            }
        }

        /// <summary>
        /// Walks the controls recursively. Grids save their layout and dropdowns their column
        /// properties. Only group boxes, tab pages, tab controls and user controls are searched
        /// further, so controls inside other containers are not reached.
        /// </summary>
        public void SaveGridColProperties(Control.ControlCollection conCollection)
        {
            foreach (Control MyControl in conCollection)
            {
                if (MyControl is BrironexTrueDbGridNew)
                {
                    UIGeneral.SaveGridLayout((BrironexTrueDbGridNew)MyControl, "");
                }
                else if (MyControl is BrironexDropDown)
                {
                    UIGeneral.SaveGridColProperties((BrironexDropDown)MyControl);
                }
                else if (MyControl is BrironexGroupBox)
                {
                    SaveGridColProperties(MyControl.Controls);
                }
                else if (MyControl is TabPage)
                {
                    SaveGridColProperties(MyControl.Controls);
                }
                else if (MyControl is BrironexTabControl)
                {
                    SaveGridColProperties(MyControl.Controls);
                }
                else if (MyControl is BrironexUserControl)
                {
                    SaveGridColProperties(MyControl.Controls);
                }
            }
        }

        /// <summary>
        /// Rebuilds dsBase for one save or delete. The mode is Add for PKID 0 and Modify otherwise;
        /// without a PKID column, the row state decides. Table 0 gets only row RowNo, while every
        /// other table is copied whole. It relies on dsBase having at least as many tables as
        /// dsBaseList, in the same order.
        /// </summary>
        public void CreateSaveData(int RowNo)
        {
            int i = 0;
            dsBase.Clear();

            if (dsBaseList.Tables[0].Columns.Contains("PKID"))
            {
                dsBase.ExtendedProperties["ModeForm"] = (BrironexConvert.ToInt64(dsBaseList.Tables[0].Rows[RowNo]["PKID"]) == 0 ? SystemClass.General.FormMode.Add : SystemClass.General.FormMode.Modify);
            }
            else
            {
                dsBase.ExtendedProperties["ModeForm"] = (dsBaseList.Tables[0].Rows[RowNo].RowState == DataRowState.Added ? SystemClass.General.FormMode.Add : SystemClass.General.FormMode.Modify);
            }
            foreach (DataTable dt in dsBaseList.Tables)
            {
                if (i == 0)
                {
                    dsBase.Tables[0].AddNewRowByItemArray(dsBaseList.Tables[0].Rows[RowNo]);
                }
                else
                {
                    foreach (DataRow dr1 in dt.Rows)
                    {
                        dsBase.Tables[i].AddNewRowByItemArray(dr1);
                    }
                }
                i = i + 1;
            }

            // ImageDtl is removed before it is added again, so images from an earlier call do not
            // stay in dsBase when nothing new was picked.
            if (dsBase.Tables.Contains("ImageDtl"))
            {
                dsBase.Tables.Remove("ImageDtl");
            }
            if (dsImage != null && dsImage.Tables.Count > 0 && dsImage.Tables[0].Rows.Count > 0)
            {
                dsImage.Tables[0].TableName = "ImageDtl";
                dsBase.Tables.Add(dsImage.Tables[0].Copy());
            }

            if (dsBaseList.Tables[0].Columns.Contains("PKID"))
            {
                long PKID = GeneralClass.BrironexConvert.ToInt64(dsBaseList.Tables[0].Rows[RowNo]["PKID"]);
                // The remark is fetched once per row and reused until Remarks is cleared, then
                // written into a Remarks column added when missing.
                if (Remarks == null)
                {
                    Remarks = objwsBase.wsGetRemark(BrironexConvert.ToInt64(Tag), PKID, BrironexConvert.ToInt64(Tag));
                }
                if (!dsBase.Tables[0].Columns.Contains("Remarks"))
                {
                    dsBase.Tables[0].Columns.Add("Remarks");
                }
                dsBase.Tables[0].Rows[0]["Remarks"] = Remarks;
            }
        }

        

        /// <summary>
        /// Creates the detail form by name, ignoring case, from the entry assembly and then from
        /// this assembly. Its constructor gets the form's Tag and the current row's PKID, or 0 for
        /// New or the add-new row. A name found in neither assembly, or a type other than
        /// frmBaseFormView, ends in the catch and the error message.
        /// </summary>
        public virtual void OpenForm(string Form, bool IsFromNew, bool IsFromEdit)
        {
            if (Form != string.Empty)
            {
                try
                {
                    bool IsTransaction = false;

                    object[] Parameter ={this.Tag, (IsFromNew ? 0 : dgName.RowCount > dgName.Row ? GeneralClass.BrironexConvert.ToInt64(((DataRowView)(dgName[dgName.Row])).Row["PKID"]) : 0)};
                   
                    object ret = Assembly.GetEntryAssembly().CreateInstance(Form, true, BindingFlags.Default, null, Parameter, null, null);
                    if (ret == null)
                    {
                        ret = Assembly.GetExecutingAssembly().CreateInstance(Form, true, BindingFlags.Default, null, Parameter, null, null);
                    }
                    frmBaseFormView frmFormView = (frmBaseFormView)ret;

                    frmFormView.UserDefinedFormID = UserDefinedFormID;

                    // The detail form gets CloseForm for New and Edit but not for plain Form View.
                    frmFormView.CloseForm = IsFromNew || IsFromEdit;
                    frmFormView.Text = this.Text;
                    if (!IsFromMasterLog)
                    {
                        frmFormView.ParentTran = this;
                    }

                    frmFormView.IsFromMasterLog = IsFromMasterLog;
                    frmFormView.StrTranLog = StrTranLog;

                    frmFormView.ShowDialog(this);
                    // IsDataUpdate is read before Dispose. In auto-complete mode the filter is
                    // applied again and the count is refreshed only when data changed; otherwise
                    // the whole list is refreshed.
                    IsTransaction = frmFormView.IsDataUpdate;
                    frmFormView.Dispose();
                    if (!dgName.IsAutoComplete)
                    {
                        BaseRefresh();
                    }
                    else
                    {
                        IsDisposing = false;
                        dgName.EditActive = false;
                        dgName.SetAutoCompleteFilter(dgName, new EventArgs(), 0);

                        if (IsTransaction)
                        {
                            BaseSetTotalRecCount();
                        }
                    }

                    // Puts the cursor back on the record that was opened. For example, PKID 25 is
                    // found by key and its new index becomes the grid row, even if the refresh
                    // moved it.
                    DataRow[] MyRow = dsBaseList.Tables[0].Select("PKID=" + Parameter[1]);
                    if (MyRow.Length != 0)
                    {
                        dgName.Row = dsBaseList.Tables[0].Rows.IndexOf(MyRow[0]);
                        dgName.Bookmark = dgName.Row;
                    }


                }
                catch (Exception ex)
                {
                    SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "Open Form");
                }
            }
        }
       

        /// <summary>
        /// With an empty list only a message is shown. A dirty current row is saved first when
        /// editing is allowed, and a failed save cancels the print. After printing, SetForm reloads
        /// everything. btnName also serves as the message caption and the error context.
        /// </summary>
        private void SetPrintPreview(string btnName)
        {
            if (dsBaseList.Tables[0].Rows.Count <= 0)
            {
                SystemClass.MessageClass.Show("NoData", btnName, btnName + " Data");
            }
            else
            {
                bool IsSave = true;
                dgName.UpdateData();
                if (IsAllowEdit && IsRowAddOrModified(GetRowNo()))
                {
                    IsSave = BaseSave(GetRowNo());
                }
                if (IsSave)
                {
                    try
                    {
                        if (btnName == "Preview")
                        {
                            BaseForms.PrintData.PrintPreview(this.dgName, this.Text, this.Text, true);
                        }
                        else
                        {
                            BaseForms.PrintData.Print(this.dgName, this.Text, this.Text, true);
                        }
                        this.SetForm();
                    }
                    catch (Exception ex)
                    {
                        SystemClass.MessageClass.ErrorHandling("NtConReqField", ex, true, ex.Message, "Frm" + btnName + "Input");
                    }
                }
            }
        }

        /// <summary>
        /// Each shortcut needs its exact modifier set and a visible button, and most also need it
        /// enabled. For example, Alt+D deletes while Ctrl+D runs FindData. Ctrl+0 to Ctrl+4 run
        /// options 1 to 5; options 2 to 5 pass their button's Tag. PageDown only moves focus to the
        /// grid. The result is e.Handled, which OnKeyDown reads.
        /// </summary>
        private bool SetKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Next)
            {
                this.dgName.Focus();
            }
            else if (e.Control || e.Alt || e.Shift)
            {
                if (!e.Alt && !e.Shift && e.Control && e.KeyCode == Keys.H)
                {
                    if (this.FirstControlToFocused != null)
                    {
                        this.FirstControlToFocused.Focus();
                        e.Handled = true;
                    }

                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.W && this.rbtnFormView.Visible)
                {
                    OpenForm(this.FormInfo, false, false);
                    e.Handled = true;
                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.E && this.rbtnEdit.Visible)
                {
                    OpenForm(this.FormInfo, false, true);
                    e.Handled = true;
                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.R && this.rbtnRefresh.Visible)
                {
                    BaseRefresh();
                    e.Handled = true;
                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.N && this.rbtnNew.Visible && this.rbtnNew.Enabled)
                {
                    BaseNew();
                    e.Handled = true;
                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.D && this.rbtnDelete.Visible && this.rbtnDelete.Enabled)
                {
                    BaseDelete();
                    e.Handled = true;
                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.V && this.rbtnPreview.Visible && this.rbtnPreview.Enabled)
                {
                    BasePreview();
                    e.Handled = true;
                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.P && this.rbtnPrint.Visible && this.rbtnPrint.Enabled)
                {
                    BasePrint();
                    e.Handled = true;
                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.O && this.rbtnPrintOptions.Visible)
                {
                    BasePrintOption();
                    e.Handled = true;
                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.G && this.rbtnSetGridLayout.Visible && this.rbtnSetGridLayout.Enabled)
                {
                    SetGridLayout();
                    e.Handled = true;
                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.L && this.rbtnSaveLayout.Visible)
                {
                    BaseSaveLayout();
                    e.Handled = true;
                }
                else if (e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.D0)
                {
                    BaseOptions1Click();
                    e.Handled = true;
                }
                else if (e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.D1)
                {
                    BaseOptionsClick(this.rbtnOption2.Tag.ToString());
                    e.Handled = true;
                }
                else if (e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.D2)
                {
                    BaseOptionsClick(this.rbtnOption3.Tag.ToString());
                    e.Handled = true;
                }
                else if (e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.D3)
                {
                    BaseOptionsClick(this.rbtnOption4.Tag.ToString());
                    e.Handled = true;
                }
                else if (e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.D4)
                {
                    BaseOptionsClick(this.rbtnOption5.Tag.ToString());
                    e.Handled = true;
                }
                else if (e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.D)
                {
                    FindData(sender, e);
                    e.Handled = true;
                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.X)
                {
                    BaseExit();
                    e.Handled = true;
                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.M)
                {
                    BaseRemark();
                    e.Handled = true;
                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.I)
                {
                    BaseInformation();
                    e.Handled = true;
                }
                else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.H)
                {
                    BaseHelp();
                    e.Handled = true;
                }
            }
            return e.Handled;
        }

        /// <summary>
        /// RowNo must be inside the table; for the add-new position, callers pass GetRowNo or check
        /// the count first.
        /// </summary>
        private bool IsRowAddOrModified(int RowNo)
        {
            return dsBaseList.Tables[0].Rows[RowNo].RowState == DataRowState.Modified || dsBaseList.Tables[0].Rows[RowNo].RowState == DataRowState.Added;
        }

        /// <summary>
        /// Maps the grid cursor to a real row. With 5 rows and the cursor on the add-new position
        /// 5, it returns 4. With 1 row it returns 0, and an empty table also gives 0, so callers
        /// check the count before indexing.
        /// </summary>
        public int GetRowNo()
        {
            if (dsBaseList.Tables[0].Rows.Count <= dgName.Row)
            {
                if (dsBaseList.Tables[0].Rows.Count - 1 > 0)
                {
                    return dsBaseList.Tables[0].Rows.Count - 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return dgName.Row;
            }
        }
        #endregion
        //*************************** END ***********************************

        public override void SetGridLayout(BrironexTrueDbGridNew dg)
        {
            base.SetGridLayout(dg);
            SetGridLayout();
        }

        public override void SaveLayout(Control.ControlCollection conCollection)
        {
            base.SaveLayout(conCollection);
            this.BaseSaveLayout();
        }


        /// <summary>
        /// The wait cursor is shown while the key is handled. Keys taken by SetKeyDown are
        /// suppressed so they do not reach the base handler or the focused control; all others go
        /// to the base.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            SetKeyDown(this, e);

            if (e.Handled)
            {
                e.SuppressKeyPress = true;
            }
            else
            {
                base.OnKeyDown(e);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// With a SearchID, the cursor goes to the row with that PKID. Otherwise read-only lists
        /// start on row 0 and editable lists on the add-new position; for example, with 12 rows
        /// that is row 12. RowIndex is then set to -1.
        /// </summary>
        public override void SetSearchCondition()
        {
            base.SetSearchCondition();
            if (SearchID > 0)
            {
                DataRow[] dr = dsBaseList.Tables[0].Select("PKID=" + SearchID.ToString());

                this.dgName.Focus();
                this.dgName.Row = dgName.RowIndex = dsBaseList.Tables[0].Rows.IndexOf(dr[0]);
            }
            else
            {
                if (!IsAllowEdit)
                {
                    dgName.AllowAddNew = false;
                    dgName.AllowUpdate = false;
                    dgName.Row = 0;
                }
                else
                {
                    dgName.Row = dsBaseList.Tables[0].Rows.Count;
                }
                dgName.RowIndex = -1;
            }
        }

        /// <summary>
        /// Loads the current row's remark once and shows it. When editing is allowed, PKID is
        /// written back with its own value, which marks the row Modified so the remark is saved
        /// when the row is left or the form is closed.
        /// </summary>
        public override void BaseRemark()
        {
            dgName.UpdateData();

            base.BaseRemark();

            if (dsBaseList.Tables[0].Rows.Count > 0)
            {
                int RowNo = GetRowNo();
                long PKID = BrironexConvert.ToInt64(dsBaseList.Tables[0].Rows[RowNo]["PKID"]);
                if (Remarks == null)
                {
                    Remarks = objwsBase.wsGetRemark(BrironexConvert.ToInt64(Tag), PKID, BrironexConvert.ToInt64(Tag));
                }
                DisplayRemark(PKID, IsAllowEdit);
                if (IsAllowEdit)
                {
                    dsBaseList.Tables[0].Rows[RowNo]["PKID"] = PKID;
                }
            }
            else
            {
                SystemClass.MessageClass.Show("NoDataRemark", "Remarks");
            }
        }

        /// <summary>
        /// Opens the image picker for the current row, with the images already picked for it. On OK
        /// the copy is kept for CreateSaveData, and PKID is written back to mark the row Modified
        /// so the images are saved with it. On the add-new position nothing happens and no message
        /// is shown.
        /// </summary>
        public override void BaseUploadImage()
        {
            dgName.UpdateData();

            base.BaseUploadImage();
            if (dsBaseList.Tables[0].Rows.Count > 0 && IsAllowEdit)
            {
                int RowNo = dsBaseList.Tables[0].Rows.Count > dgName.Row ? dgName.Row : -1;
                if (RowNo >= 0)
                {
                    long PKID = GeneralClass.BrironexConvert.ToInt64(dsBaseList.Tables[0].Rows[RowNo]["PKID"]);
                    frmImages frmImg;
                    if (dsImage != null && dsImage.Tables.Count > 0)
                    {
                        frmImg = new frmImages(-BrironexConvert.ToInt64(Tag), PKID, dsImage.Tables[0]);
                    }
                    else
                    {
                        frmImg = new frmImages(-BrironexConvert.ToInt64(Tag), PKID);
                    }
                    frmImg.ShowDialog();
                    if (frmImg.Result == DialogResult.OK)
                    {
                        dsImage = frmImg.dsImage.Copy();
                        dsBaseList.Tables[0].Rows[RowNo]["PKID"] = PKID;
                    }
                    frmImg.Dispose();
                }
            }
            else
            {
                SystemClass.MessageClass.Show("NoDataUploadImage", "Upload Image");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Load, Shown and FormClosing. gbBase ends at child index 0 and rbnBase at index 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBseMaster));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1010, 650);
            this.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
            this.Name = "frmBseMaster";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBseMaster_FormClosing);
            this.Load += new System.EventHandler(this.frmBseMaster_Load);
            this.Shown += new System.EventHandler(this.frmBseMaster_Shown);
            this.Controls.SetChildIndex(this.rbnBase, 0);
            this.Controls.SetChildIndex(this.gbBase, 0);
        }
    }
}
