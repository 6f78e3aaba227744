/*
 * Runs a master-record entry form that loads one record from the service object objwsBase into
 * dsBase, lets the user edit it and saves, deletes or undoes it through five buttons. On load, the
 * user's rights row decides which buttons are enabled, and then SetForm fills the form for nUID.
 * SetForm chooses Add or Edit mode, loads data, sets buttons and calls the read hooks in a fixed
 * order. BaseSave runs FillDataTable, ValidData and SaveData in turn, then reloads a blank record
 * or closes. The mode flags IsFromMasterLog and IsCopyToNew must be set before SetForm runs,
 * because they change how it loads data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MasterBase
{
    public partial class frmMasterFormView : BaseForms.frmBaseBrironexForm
    {
        /// <summary>
        /// Used without a null check by SaveData, ValidData, ReadRemarks and BaseDelete. SetForm
        /// calls ReadRemarks on every load, so this must be assigned before the form loads.
        /// </summary>
        internal wsTrekkerWinServices.wsMaster objwsBase;
        wsTrekkerWinServices.wsGeneralService objwsGeneral;
        /// <summary>
        /// Decides how validation warnings are shown: when true, ValidData asks Yes/No; when false,
        /// BaseSave shows them with OK only and then saves.
        /// </summary>
        internal bool IsMessageButtonYesNo = false;
        public Int64 FKSeriesID = 0;
        /// <summary>
        /// Set by SetForm to Add for a blank or copied record and to Edit for an existing one.
        /// ReadData and BaseDelete read it.
        /// </summary>
        public SystemClass.General.FormMode DevMode = SystemClass.General.FormMode.Add;
        /// <summary>
        /// Binding is suspended while SetForm and BaseSave run, and resumed when they finish.
        /// </summary>
        public BrironexControls.BrironexBindingSource bsBase = new BrironexControls.BrironexBindingSource();
        public MasterBase.frmMasterListView ParentTran = null;

        /// <summary>
        /// Holds the result of the last ValidData call. BaseSave reads its warnings after
        /// validation succeeds.
        /// </summary>
        public BrironexDataControls.DataSets.dsMessage dsMessages = null;
        BaseForms.frmDetailGridmsg frmMsg;

        /// <summary>
        /// Reset to null by every SetForm, so the user-defined popup is rebuilt for each record
        /// that is loaded.
        /// </summary>
        public DynamicForms.frmDynamicpopUp objDynamic = null;
        /// <summary>
        /// When true, SetForm reads the record from the StrTranLog XML rather than from the
        /// service, and SetControls disables every button.
        /// </summary>
        public bool IsFromMasterLog = false;
        /// <summary>
        /// When true, SetForm keeps the data loaded for the given ID but switches to Add mode with
        /// nUID 0, and ReadData adds no blank row. It is cleared by BaseNew and after a successful
        /// save.
        /// </summary>
        public bool IsCopyToNew = false;
        /// <summary>
        /// Set to true when a save or delete starts; it is not reset in this class.
        /// </summary>
        public bool IsDataUpdate = false;

        DataSet dsUserRightAccess = new DataSet();
        /// <summary>
        /// A one-row copy of the user's rights row for this form. SetForm reads its RightAdd,
        /// RightEdit and RightDelete columns to enable buttons.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// XML text that dsBase.ReadXml reads in master-log mode.
        /// </summary>
        public string StrTranLog = "";
        /// <summary>
        /// When not empty, Load adds the user-defined toolbar button, which opens the dynamic popup
        /// for this ID.
        /// </summary>
        public string UserDefinedFormID = "";
        public frmMasterFormView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The five var* flags start true. SetControls turns them into button visibility, and
        /// SetUserRights and SetForm overwrite some of them from the rights row.
        /// </summary>
        bool varIsNew = true;
        public bool IsNewButton
        {
            set { varIsNew = value; }
            get { return varIsNew; }
        }

        bool varIsDelete = true;
        public bool IsDeleteButton
        {
            set { varIsDelete = value; }
            get { return varIsDelete; }
        }

        bool varIsSave = true;
        public bool IsSaveButton
        {
            set { varIsSave = value; }
            get { return varIsSave; }
        }

        bool varIsCloseForm = true;
        public bool IsCloseForm
        {
            set { varIsCloseForm = value; }
            get { return varIsCloseForm; }
        }

        bool varIsCancelChanges = true;
        public bool IsCancelChangeButton
        {
            set { varIsCancelChanges = value; }
            get { return varIsCancelChanges; }
        }

        /// <summary>
        /// These getters let derived forms reach the round buttons, which are private in the
        /// designer code.
        /// </summary>
        public BaseForms.BrironexRoundButton SetbtnDelete
        {
            get { return btnDelete; }
        }

        public BaseForms.BrironexRoundButton SetbtnNew
        {
            get { return btnNew; }
        }

        public BaseForms.BrironexRoundButton SetbtnSave
        {
            get { return btnSave; }
        }

        public BaseForms.BrironexRoundButton SetbtnSaveAndNew
        {
            get { return btnSaveAndNew; }
        }

        /// <summary>
        /// Exposes the detail toolstrip so that derived forms can add their own items.
        /// </summary>
        public ToolStrip tsAddOption
        {
            get { return tsDetail; }
        }


        /// <summary>
        /// Runs SetUserRights before SetForm, because SetForm reads the rights table dt that
        /// SetUserRights fills.
        /// </summary>
        private void frmMasterFormView_Load(object sender, EventArgs e)
        {
            try
            {
                objwsGeneral = new wsTrekkerWinServices.wsGeneralService();

                // The separator and button are added at run time, only for forms that have a
                // user-defined form ID.
                if (GeneralClass.BrironexConvert.ToString(this.UserDefinedFormID) != "")
                {
                    this.tsDetail.Items.Add(toolStripSeparator4);
                    this.tsDetail.Items.Add(tsbUserDefined);
                }
                base.AllowMaximize = false;

                // The form ID comes from the form's Tag, converted to Int64, and is used for the
                // rights lookup and for remarks.
                base.FormId = GeneralClass.BrironexConvert.ToInt64(this.Tag);

                SetUserRights();

                SetFormLoad();

                this.TitleText = this.Text;
                SetForm(nUID);
                SetControls();

            }
            catch (Exception ex)
            {
                // The message caption is the form title cut to its first 30 characters; a
                // 45-character title shows only its first 30.
                SystemClass.MessageClass.Show(ex.Message, this.Text.Substring(0, Math.Min(this.Text.Length, 30)));
            }
        }

        /// <summary>
        /// The quit prompt runs only when the base form's IsFromExitButton flag is set. Other
        /// closes, such as Close() after a save, skip it.
        /// </summary>
        private void frmMasterFormView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsFromExitButton)
            {
                EscapeData(sender, e);
            }
        }

        /// <summary>
        /// Loads record recID into dsBase, or a blank record when recID is 0 or less, then sets the
        /// buttons from the rights row and refreshes the controls. Any exception is reported and
        /// the form stays as it is.
        /// </summary>
        public void SetForm(Int64 recID)
        {
            try
            {
                if (this.bsBase != null) this.bsBase.SuspendBinding();
                // In master-log mode the record always opens in Edit mode and comes from XML, so
                // the service is not called.
                if (IsFromMasterLog)
                {
                    this.DevMode = SystemClass.General.FormMode.Edit;
                    System.IO.StringReader reader = new System.IO.StringReader(StrTranLog);
                    dsBase.Clear();

                    this.bsBase.SuspendBinding();
                    dsBase.ReadXml(reader);
                    this.bsBase.ResumeBinding();
                }
                else
                {
                    // The service is asked for the data of recID even for a copy-to-new, so the
                    // source record's values are loaded before nUID is reset to 0 below.
                    nUID = recID;
                    if (dsBase != null && dsBase.Tables.Contains("ImageDtl")) {
                        dsBase.Tables.Remove("ImageDtl");
                    }
                    if (objwsBase != null)
                        objwsBase.wsGetUniqueData(nUID);

                    objDynamic = null;
                    // Example: recID 0 gives Add mode with Save enabled by RightAdd; recID 42 with
                    // IsCopyToNew also gives Add mode with 42's data and nUID 0; recID 42 alone
                    // gives Edit mode with Save enabled by RightEdit.
                    if (nUID <= 0 || IsCopyToNew)
                    {
                        if (this.dt.Rows.Count > 0)
                        {
                            IsSaveButton = GeneralClass.BrironexConvert.ToBoolean(this.dt.Rows[0]["RightAdd"]);
                            this.btnSave.Enabled = this.btnSaveAndNew.Enabled = GeneralClass.BrironexConvert.ToBoolean(this.dt.Rows[0]["RightAdd"]);
                            this.btnDelete.Enabled = false;
                        }
                        DevMode = SystemClass.General.FormMode.Add;
                        if (IsCopyToNew)
                        {
                            dsBase.ExtendedProperties["ModeForm"] = SystemClass.General.FormMode.Add;
                            nUID = 0;
                        }
                    }
                    else
                    {
                        if (this.dt.Rows.Count > 0)
                        {
                            IsSaveButton = GeneralClass.BrironexConvert.ToBoolean(this.dt.Rows[0]["RightEdit"]);
                            this.btnSave.Enabled = this.btnSaveAndNew.Enabled = GeneralClass.BrironexConvert.ToBoolean(this.dt.Rows[0]["RightEdit"]);

                            // The delete button is made visible in edit mode, unless the global flag
                            // hides it, but whether it is enabled still depends on the delete right.
                            IsDeleteButton = !SystemClass.General.gblboolNepalGST;
                            this.btnDelete.Enabled = IsDeleteButton && GeneralClass.BrironexConvert.ToBoolean(this.dt.Rows[0]["RightDelete"]);
                        }
                        this.DevMode = SystemClass.General.FormMode.Edit;
                    }
                }
                // Remarks are cleared first so that a failing ReadRemarks does not leave the
                // previous record's text.
                this.Remarks = "";
                // ReadData must come before FillDataInControls so that the blank Add row exists
                // before controls are filled; PostReadData runs last as a hook for derived forms.
                ReadData(DevMode);
                FillDataInControls();
                ReadRemarks();
                SetControls();
                PostReadData();

                if (this.bsBase != null) this.bsBase.ResumeBinding();
                // Stamps the form ID on the dataset on every load, after binding has resumed.
                dsBase.ExtendedProperties["Tag"] = base.FormId;

                if (FirstControlToFocused != null)
                {
                    this.FirstControlToFocused.Focus();
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, "Problem in Getting Data", "frmBaseFormView_SetForm");
            }
        }

        /// <summary>
        /// Outside master-log mode this sets only visibility from the flags. Enabled state comes
        /// from SetUserRights and SetForm, so a button can be visible but disabled.
        /// </summary>
        public void SetControls()
        {
            if (IsFromMasterLog)
            {
                this.btnNew.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnSave.Enabled = this.btnSaveAndNew.Enabled = false;
                this.btnCancelChanges.Enabled = false;
            }
            else {
                this.btnNew.Visible = varIsNew;
                this.btnDelete.Visible = varIsDelete;
                this.btnSave.Visible = varIsSave;
                this.btnSaveAndNew.Visible = varIsSave;
                this.btnCancelChanges.Visible = varIsCancelChanges;
            }
        }

        /// <summary>
        /// Looks up the rights row by primary key equal to FormId, then by ActualFormID, and copies
        /// it into dt.
        /// </summary>
        private void SetUserRights()
        {
            try
            {
                this.FormId = GeneralClass.BrironexConvert.ToInt64(this.Tag);
                // Rows.Find needs a primary key on the rights table; when it finds nothing, the
                // Select on ActualFormID is used as a fallback.
                DataRow dr = SystemClass.General.gbldsRights.Tables[0].Rows.Find(this.FormId);

                if (dr == null)
                {
                    DataRow[] ar = SystemClass.General.gbldsRights.Tables[0].Select("ActualFormID=" + this.FormId);
                    if (ar.Length != 0)
                        dr = ar[0];
                }
                // When neither lookup finds a row, reading dr.ItemArray throws and the catch below
                // disables Delete and both save buttons.
                dt = SystemClass.General.gbldsRights.Tables[0].Clone();
                dt.Rows.Add(dr.ItemArray);

                if (dt.Rows.Count > 0)
                {
                    // Save is allowed with either the add right or the edit right here; SetForm
                    // later narrows it to the one right that matches the mode.
                    IsNewButton = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightAdd"]);
                    this.btnNew.Enabled = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightAdd"]);

                    IsDeleteButton = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightDelete"]);
                    this.btnDelete.Enabled = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightDelete"]);

                    IsSaveButton = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightAdd"]) || GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightEdit"]);
                    this.btnSave.Enabled = this.btnSaveAndNew.Enabled = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightAdd"]) || GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightEdit"]);
                }
                else
                {
                    this.btnDelete.Enabled = false;
                    this.btnSave.Enabled = this.btnSaveAndNew.Enabled = false;
                }

                // When this global flag is true, Delete is hidden and disabled whatever the rights
                // say.
                if (SystemClass.General.gblboolNepalGST == true)
                {
                    IsDeleteButton = this.btnDelete.Enabled = this.btnDelete.Visible = false;
                }
            }
            catch
            {
                this.btnDelete.Enabled = false;
                this.btnSave.Enabled = this.btnSaveAndNew.Enabled = false;
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            BaseNew();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The second argument is SetNewForm: false leaves the form to close after the save,
            // and true in Save and New reloads a blank record.
            BaseSave(false, false, false, false);
        }

        private void btnSaveAndNew_Click(object sender, EventArgs e)
        {
            BaseSave(false, true, false, false);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            BaseDelete();
        }

        private void btnCancelChanges_Click(object sender, EventArgs e)
        {
            BaseUndo();
        }

        private void tsbUserDefined_Click(object sender, EventArgs e)
        {
            CloseDetailMenu();
            UserDefined();
        }

        /// <summary>
        /// The popup is created once and reused until the next SetForm clears objDynamic.
        /// </summary>
        private void UserDefined()
        {
            if (objDynamic == null)
            {
                // The record ID is passed as text padded to 12 characters, for example 45 becomes
                // "45" followed by ten spaces; an ID of 0 or less becomes "0".
                objDynamic = new DynamicForms.frmDynamicpopUp(this.UserDefinedFormID, (this.nUID > 0 ? this.nUID.ToString().PadRight(12) : "0"), "", this.objwsBase);
            }
            objDynamic.ShowDialog(this);
        }

        /// <summary>
        /// In Add mode without copy, a new empty row is added to the first table. Copy mode keeps
        /// the row that was loaded.
        /// </summary>
        public override void ReadData(SystemClass.General.FormMode nMode)
        {
            if (nMode == SystemClass.General.FormMode.Add && !IsCopyToNew)
            {
                if (dsBase != null && dsBase.Tables.Count > 0)
                {
                    DataRow ndr = dsBase.Tables[0].NewRow();
                    dsBase.Tables[0].Rows.Add(ndr);
                }
            }
        }

        #region "Base Model Functions"
        /// <summary>
        /// Writes the current user ID into the first row before validation, so the service sees it;
        /// nothing happens without rows or without the FKUserID column.
        /// </summary>
        public override void FillDataTable()
        {
            if ((dsBase.Tables[0].Rows.Count > 0) && (dsBase.Tables[0].Columns.Contains("FKUserID")))
                dsBase.Tables[0].Rows[0]["FKUserID"] = SystemClass.General.objSystemDef.UserID;
        }

        public override bool SaveData()
        {
            string pstrmessage = "";
            // The Remarks column is added when it is missing, and the first row gets the form's
            // Remarks before the service saves.
            if (!dsBase.Tables[0].Columns.Contains("Remarks")) {
                dsBase.Tables[0].Columns.Add("Remarks");
            }
            
            if (dsBase.Tables[0].Rows.Count > 0) {
                dsBase.Tables[0].Rows[0]["Remarks"] = this.Remarks;
            }

            long nSavedID = objwsBase.wsSaveData(ref pstrmessage);
            if (pstrmessage != "")
            {
                SystemClass.MessageClass.Show(pstrmessage, SystemClass.General.gblstrRGProductName);
            }
            // A returned ID of 0 or less counts as failure and keeps the record's own nUID. The
            // service message is shown whether or not the save worked.
            if (nSavedID > 0)
            {
                nUID = nSavedID;
            }
            return nSavedID > 0;
        }

        /// <summary>
        /// Returns true when the service reports no errors and no warnings and the optional
        /// stored-procedure check finds nothing. Errors always block the save; warnings block it
        /// only when the user answers as shown below.
        /// </summary>
        public override bool ValidData()
        {
            dsMessages = objwsBase.wsValidData();
            if (dsMessages == null || ((dsMessages.Tables[0].Rows.Count <= 0) && (dsMessages.Warnings.Rows.Count <= 0)))
            {
                if (GeneralClass.BrironexConvert.ToString(this.dsBase.ExtendedProperties["ValidateSPName"]) != "")
                {
                    // Runs only when the dataset has a non-empty ValidateSPName extended property;
                    // each row returned counts as an error.
                    DataSet ds = objwsBase.wsValidDataSP();
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        string sError = "";
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // Two rows "A" and "B" give the message "A\r\nB\r\n", taken from the
                            // first column of each row.
                            sError = sError + dr[0].ToString() + "\r\n";
                        }
                        SystemClass.MessageClass.Show(sError, SystemClass.General.gblstrRGProductName);
                        return false;
                    }
                }
                return true;
            }
            else
            {
                if (dsMessages.Tables[0].Rows.Count > 0)
                {
                    frmMsg = new BaseForms.frmDetailGridmsg();
                    frmMsg.Show(dsMessages.Messages, SystemClass.MessageClass.GetMessage("SaveNtAllow"), BaseForms.frmDetailGridmsg.BrironexMessageBoxButtons.OK, this);
                    return false;
                }
                else if ((dsMessages.Warnings.Rows.Count > 0) && IsMessageButtonYesNo)
                {
                    frmMsg = new BaseForms.frmDetailGridmsg();
                    // If the warning dialog returns true the save is refused; any other answer
                    // lets the save go on.
                    if (frmMsg.Show(dsMessages.Warnings, SystemClass.MessageClass.GetMessage("SelToSave"), "Warnings", BaseForms.frmDetailGridmsg.BrironexMessageBoxButtons.YesNo, this) == true)
                        return false;
                    else
                        return true;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// An empty hook that SetForm calls last, after the controls and remarks are filled.
        /// </summary>
        public virtual void PostReadData()
        {
        }
        #endregion

        #region "Base Button clicks"
        public override void BaseNew()
        {

            // Checking visibility makes calls from outside the button, such as from the base form,
            // also respect IsNewButton.
            if (this.btnNew.Visible)
            {
                this.IsCopyToNew = false;
                this.Remarks = "";
                SetForm(0);
            }
        }

        /// <summary>
        /// FromDraft, ShowSchedule and IsFromPrint are not read here; only SetNewForm changes what
        /// happens after a save. It returns false when validation fails, the save fails or an
        /// exception is thrown.
        /// </summary>
        public override bool BaseSave(bool FromDraft, bool SetNewForm, bool ShowSchedule, bool IsFromPrint)
        {
            bool res = true;
            try
            {
                IsDataUpdate = true;
                // Save stays disabled and binding stays suspended while the save runs. Every path
                // that returns false, an exception too, turns both back on before leaving.
                this.btnSave.Enabled = false;
                this.FillDataTable();
                this.bsBase.SuspendBinding();
                if (ValidData())
                {
                    // ValidData also returns true with null messages when the service sent none.
                    if (dsMessages != null && (dsMessages.Warnings.Count > 0) && !IsMessageButtonYesNo)
                    {
                        frmMsg = new BaseForms.frmDetailGridmsg();
                        if (dsMessages.Warnings.Rows.Count > 0)
                            frmMsg.Show(dsMessages.Warnings, "Message", BaseForms.frmDetailGridmsg.BrironexMessageBoxButtons.OK, this);
                    }
                    if (SaveData())
                    {
                        // The copy is a record of its own now: a new record starts blank again.
                        IsCopyToNew = false;
                        if (objDynamic != null)
                        {
                            objDynamic.control.SaveControlsValue(false);
                        }

                        // Save and New reloads a blank record; otherwise the form closes only when
                        // IsCloseForm is true, and stays open on the saved record when it is
                        // false.
                        if (SetNewForm)
                        {
                            this.SetForm(0);
                        }
                        else if (IsCloseForm)
                        {
                            this.Close();
                            GC.Collect();
                        }
                    }
                    else
                    {
                        SystemClass.MessageClass.Show("ProbSaveData", "Save Data");
                        this.btnSave.Enabled = true;
                        this.bsBase.ResumeBinding();
                        return false;
                    }

                }
                else
                {
                    this.btnSave.Enabled = true;
                    this.bsBase.ResumeBinding();
                    return false;
                }
                this.btnSave.Enabled = true;
                this.bsBase.ResumeBinding();

            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, "Problem in Saving Data", "frmBaseFormView_BaseSave");
                this.btnSave.Enabled = true;
                this.bsBase.ResumeBinding();
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Deletes only an existing record that is shown in Edit mode with a visible Delete button,
        /// after the user confirms and the service reports no references.
        /// </summary>
        public override void BaseDelete()
        {
            try
            {
                IsDataUpdate = true;
                string _returnVal = string.Empty;
                if (this.btnDelete.Visible && DevMode == SystemClass.General.FormMode.Edit
                    && SystemClass.MessageClass.ShowYesNoMsg("WntToDel", "Confirm Delete", MessageBoxDefaultButton.Button1) == true)
                {
                    // An empty string means nothing refers to the record; any other text is shown
                    // to the user as the reason the delete is refused.
                    _returnVal = objwsBase.wsCheckReferences();
                    if (_returnVal == string.Empty)
                    {
                        if (objwsBase.wsDeleteData())
                        {
                            // The user-defined data of the deleted record is removed through a
                            // fresh popup object built for the same nUID.
                            if (this.tsbUserDefined != null && this.tsbUserDefined.Visible)
                            {
                                objDynamic = new DynamicForms.frmDynamicpopUp(this.UserDefinedFormID, (this.nUID > 0 ? this.nUID.ToString().PadRight(12) : "0"), "", this.objwsBase);
                                objDynamic.control.DeleteData(true);
                            }
                            // A non-modal form is reset to a blank new record, and a modal form
                            // closes.
                            if (this.Modal == false || DevMode == SystemClass.General.FormMode.Add)
                            {
                                this.SetForm(0);
                            }
                            else
                            {
                                this.Close();
                            }
                        }
                    }
                    else
                    {
                        SystemClass.MessageClass.Show("Reference", _returnVal, "Delete Check");
                    }
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("DelNtPoss", ex, true, ex.Message, "Master_DeleteData");
            }
        }

        /// <summary>
        /// Discards edits by reloading the current nUID from the service; for an unsaved record
        /// nUID is 0, so the form returns to blank.
        /// </summary>
        public override void BaseUndo()
        {
            this.UndoData();
            this.SetForm(this.nUID);
        }

        public override void UndoData()
        {
            if (FirstControlToFocused != null)
            {
                this.FirstControlToFocused.Focus();
            }
        }

        /// <summary>
        /// Passes FormId as both the first and the third argument.
        /// </summary>
        public override void ReadRemarks()
        {
            this.Remarks = objwsBase.wsGetRemark(this.FormId, this.nUID, this.FormId);
        }

        /// <summary>
        /// Only non-modal forms ask for confirmation; answering no sets e.Cancel so the form stays
        /// open. The return value is not used by FormClosing.
        /// </summary>
        private bool EscapeData(object sender, FormClosingEventArgs e)
        {
            if (this.Modal == false)
            {
                if (SystemClass.MessageClass.ShowYesNoMsg("Quit", "Alert", MessageBoxDefaultButton.Button1) == false)
                {
                    e.Cancel = true;
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
