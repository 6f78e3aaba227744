/*
 * Runs a single master record through a ribbon form: loading it, editing it, validating it, saving
 * it and deleting it, all through the service object objwsBase and the data set dsBase. On Load
 * the form reads the form id from Tag and copies this form's row of the global rights table into
 * dt, and SetForm then uses that row to turn Save and Delete on or off for a new or an existing
 * record. SetForm loads either a record by nUID or, for IsFromMasterLog, an XML snapshot, and then
 * calls the virtual hooks ReadData, FillDataInControls and ReadRemarks in that order. BaseSave
 * runs FillDataTable, ValidData and SaveData, with Save disabled and bsBase binding suspended
 * while it works. Alt-key shortcuts and the ribbon buttons lead to the same Base* methods.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using BrironexControls;
using BaseForms;
using GeneralClass;
using SystemClass;
using wsTrekkerWinServices;
using System.IO;
using System.Collections.Generic;


namespace MasterBase
{
	/// <summary>Summary description for class</summary>
	public class frmBaseFormView : BaseForms.frmBaseC1Form
	{
		//----------------------------------
		public string Headername = "";
		/// <summary>
		/// Service object behind every load, validation, save, delete and remark call; it must be
		/// assigned before Load, because SetForm calls it for every record that does not come from
		/// the log.
		/// </summary>
		internal wsMaster objwsBase;
		/// <summary>
		/// When true, ValidData asks a Yes/No question about warnings; when false, BaseSave only
		/// lists the warnings with OK and then saves.
		/// </summary>
		internal bool IsMessageButtonYesNo;
		/// <summary>
		/// These four flags back the Is*Button properties, and SetControls copies them into the
		/// visibility of the New, Delete, Save and Cancel Changes buttons.
		/// </summary>
		private bool varIsNew = true;
		private bool varIsDelete = true;
		private bool varIsSave = true;
		private bool varIsCancelChanges = true;
		public long FKSeriesID=0;
		/// <summary>
		/// Set from Tag on Load and used as the form key for remarks and, negated, for images.
		/// </summary>
		public long FormID=0;
		//
		public BrironexBindingSource bsBase = new BrironexBindingSource();
		/// <summary>
		/// When true, closing the form goes through EscapeData, which can cancel the close.
		/// </summary>
		protected bool IsFromExitButton = true;
        private DataSet dsUserRightAccess = new DataSet();
        /// <summary>
        /// One-row copy of this form's rights row, filled by SetUserRights and read by SetForm;
        /// with zero rows SetForm leaves the Save and Delete state as it is.
        /// </summary>
        private DataTable dt = new DataTable();
		//----------------------------------
		public SystemClass.General.FormMode DevMode;

		public frmBseMaster ParentTran;

		/// <summary>
		/// XML text that SetForm reads into dsBase in place of a service load when IsFromMasterLog
		/// is true.
		/// </summary>
		public string StrTranLog = "";

		/// <summary>
		/// Result of the last wsValidData call; BaseSave reads its warnings again after ValidData
		/// returns true.
		/// </summary>
		public BrironexDataControls.DataSets.dsMessage dsMessages;
		private frmDetailGridmsg frmMsg;
		public BrironexErrorProvider errRemark;
		/// <summary>
		/// Focused after Shown, after each SetForm and on undo, when it is set.
		/// </summary>
		public Control FirstControlToFocused;
		
		/// <summary>
		/// User-defined values popup, built lazily by UserDefined and reset to null by SetForm so
		/// that the next record gets a popup keyed to its own id.
		/// </summary>
		public DynamicForms.frmDynamicpopUp objDynamic;
		/// <summary>
		/// Read-only view of a logged snapshot: SetControls disables the operational buttons.
		/// </summary>
		public bool IsFromMasterLog = false;
		/// <summary>
		/// Makes SetForm load the record of the given id but treat it as new; BaseNew and a
		/// successful save clear it.
		/// </summary>
		public bool IsCopyToNew = false;
		public bool IsDataUpdate = false;

        /// <summary>
        /// Backs FormId; SetUserRights sets it from Tag, and SetForm stores it in
        /// dsBase.ExtendedProperties["Tag"].
        /// </summary>
        private long varFormId;
		private System.ComponentModel.IContainer components;

		//----------------------------------
		public frmBaseFormView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent, because errRemark is created in the components
			// container built there.
			CreateBaseControls();
			// Auto-resize stays off while the form is built and is turned on in Load, after the
			// ribbon buttons are set.
			slBase.SetAutoResize(this, false); //not to change the layout of the form
			CreateRibbonTabs("");
		}

		public void CreateBaseControls()
		{
			// Putting the provider in components means Dispose releases it together with the
			// form's other components.
			errRemark = new BrironexErrorProvider(components);
			errRemark.BlinkRate = 1000;
			errRemark.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			errRemark.ContainerControl = this;
			errRemark.RightToLeft = true;
			IsUploadImage = true;
		}

		/// <summary>
		/// The rights code in SetUserRights and SetForm overwrites these four properties, so a
		/// value set earlier lasts only until Load.
		/// </summary>
		public bool IsNewButton
		{
			get { return varIsNew; }
			set { varIsNew = value; }
		}

		public bool IsDeleteButton
		{
			get { return varIsDelete; }
			set { varIsDelete = value; }
		}

		public bool IsSaveButton
		{
			get { return varIsSave; }
			set { varIsSave = value; }
		}

		public bool IsCancelChangeButton
		{
			get { return varIsCancelChanges; }
			set { varIsCancelChanges = value; }
		}

		public long FormId
		{
			get { return varFormId; }
			set { varFormId = value; }
		}

		/// <summary>
		/// The order matters: SetUserRights must fill dt before SetForm reads it, and SetFormLoad
		/// runs once, before the first record is loaded.
		/// </summary>
		private void frmBaseFormView_Load(object sender, EventArgs e)
		{
			try
			{
                // The User Defined button and its group exist only when UserDefinedFormID is
                // non-empty; otherwise rbtnUserDefined stays null, which BaseDelete checks for.
                if (BrironexConvert.ToString(UserDefinedFormID) != "")
                {
                    rbtnUserDefined = new BrironexControls.BrironexRibbonButton("rbtnUserDefined", "User Defined", "Ctrl+Alt+U", "User Defined(<i><u>Ctrl+Alt+U</u></i>)", C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, null);
                    rbtnUserDefined.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText;
                    rbtnUserDefined.LargeImage = MasterBase.Properties.Resources.Ctrl_Alt_U;
                    rbtnUserDefined.SmallImage = MasterBase.Properties.Resources.Ctrl_Alt_U;
                    rbtnUserDefined.Click += new EventHandler(this.rbtnUserDefined_Click);

                    rgbUserDefined = new BrironexControls.BrironexRibbonGroup();
                    rgbUserDefined.Name = "rgbUserDefined";
                    rtabHome.Groups.Add(this.rgbUserDefined);
                    rgbUserDefined.Items.Add(rbtnUserDefined);
                }

                FormID = BrironexConvert.ToInt64(this.Tag);

                SetRibbonButtons();
                slBase.SetAutoResize(this, true);
                SetUserRights();
                SetFormLoad();
				this.Text = BaseForms.UIGeneral.GetLangCaptions(this.Text);
				SetForm(nUID);
				SetControls();
            }
            catch (Exception ex)
            {
                // The dialog caption is cut to at most 30 characters, so a 45-character title
                // shows its first 30.
                MessageClass.Show(ex.Message, this.Text.Substring(0, Math.Min(this.Text.Length, 30)));
            }
        }

		private void frmBaseFormView_Shown(object sender, System.EventArgs e)
		{
			this.gbBase.Focus();
			if(FirstControlToFocused!=null)
			{
				FirstControlToFocused.Focus();
			}
		}

		private void SetRibbonButtons()
		{
			rbtnCancel.Visible=false;
			rbtnDraft.Visible=false;
			rbtnPrintBarcode.Visible=false;
			rtabView.Visible=false;
			rbtnPrint.Visible=false;
		}
             

        /// <summary>
        /// Shows a wait cursor while the shortcut runs; a handled key is suppressed, and any other
        /// key goes on to the base handler.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.SetKeyDown(this, e);
            if (e.Handled == true)
                e.SuppressKeyPress = true;
            else
                base.OnKeyDown(e);
            this.Cursor = Cursors.Default;
        }

		private bool SetKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control == true || e.Alt == true || e.Shift == true)
			{
				if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.N)
				{
					if (this.rbtnNew.Visible == true && this.rbtnNew.Enabled == true)
					{
						this.BaseNew();
						e.Handled = true;
					}
				}
				else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.S)
				{
					if (this.rbtnSave.Visible == true && this.rbtnSave.Enabled == true)
					{
						// SetNewForm is true here, so after a good save the form either closes or
						// starts a blank record, depending on CloseForm.
						this.BaseSave(false, true, true,false);
						e.Handled = true;
					}
				}
				else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.D)
				{
					if (this.rbtnDelete.Visible == true && this.rbtnDelete.Enabled == true)
					{
						this.BaseDelete();
						e.Handled = true;
					}
				}
				else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.A)
				{
					if (this.rbtnCancelChanges.Visible == true && this.rbtnCancelChanges.Enabled == true)
					{
						this.BaseUndo();
						e.Handled = true;
					}
				}
				else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.X)
				{
						this.Close ();
						e.Handled = true;
				}
				
				else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.M)
				{
						this.BaseRemark();
						e.Handled = true;
				}
				else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.I)
				{
						this.BaseInformation();
						e.Handled = true;
				}
			}
			return e.Handled;
		}

		/// <summary>
		/// When the user declines, EscapeData sets e.Cancel and the form stays open.
		/// </summary>
		private void frmBaseFormView_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (IsFromExitButton)
			{
				this.EscapeData(sender, e);
			}
    }

        #region User Defined

        /// <summary>
        /// Takes the rights row by the primary key equal to Tag, or else the first row whose
        /// ActualFormID matches. When no row is found, the Add of its items throws, the catch
        /// disables Save and Delete, and dt is left as an empty clone.
        /// </summary>
        private void SetUserRights()
        {
            try
            {
                varFormId = BrironexConvert.ToInt64(this.Tag);

                DataRow drfrm = SystemClass.General.gbldsRights.Tables[0].Rows.Find(varFormId);
                if (drfrm == null)
                {
                    DataRow[] drfrms = SystemClass.General.gbldsRights.Tables[0].Select("ActualFormID=" + varFormId);
                    if (drfrms.Length >= 1)
                    {
                        drfrm = drfrms[0];
                    }
                }

                dt = SystemClass.General.gbldsRights.Tables[0].Clone();
                dt.Rows.Add(drfrm.ItemArray);

                if (dt.Rows.Count > 0)
                {
                    this.IsNewButton = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightAdd"]);
                    this.rbtnNew.Enabled = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightAdd"]);
                    this.IsDeleteButton = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightDelete"]);
                    this.rbtnDelete.Enabled = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightDelete"]);
                    // At this point Save is allowed with either the add right or the edit right;
                    // SetForm narrows this to one of them once it knows whether the record is new.
                    this.IsSaveButton = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightAdd"]) || GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightEdit"]);
                    this.rbtnSave.Enabled = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightAdd"]) || GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightEdit"]);
                }
                else
                {
                    this.rbtnDelete.Enabled = false;
                    this.rbtnSave.Enabled = false;
                }
                // With this global flag set, Delete is disabled, hidden and flagged off whatever
                // the rights say.
                if (SystemClass.General.gblboolNepalGST == true)
                {
                    this.rbtnDelete.Enabled = this.rbtnDelete.Visible = this.IsDeleteButton = false;
                }
            }
            catch
            {
                this.rbtnDelete.Enabled = false;
                this.rbtnSave.Enabled = false;
            }
        }

        #endregion
		/// <summary>
		/// A recID of 0 or less opens a new record. Binding is suspended from the start until the
		/// hooks have filled the controls, so the controls do not see a half-loaded data set.
		/// </summary>
		public void SetForm(long recID)
		{
			try
			{
                if (this.bsBase != null)
                    this.bsBase.SuspendBinding();
					
				this.rbtnLock.Enabled=false;
				
				//------------------------------
				if (this.IsFromMasterLog == true)
				{
					this.DevMode = SystemClass.General.FormMode.Editing;
					// The log path sets Editing mode and keeps the current nUID; the data comes
					// only from the XML in StrTranLog.
					System.IO.StringReader sr = new System.IO.StringReader(StrTranLog);
                    dsBase.Clear();
                    this.bsBase.SuspendBinding();
					dsBase.ReadXml(sr);
                    this.bsBase.ResumeBinding();
				}
				else
				{
					//Setting the Unique ID
					this.nUID = recID;

					// An image table left over from an earlier record or upload is removed so that
					// it is not carried into this record.
					if (dsBase.Tables.Contains("ImageDtl"))
						dsBase.Tables.Remove("ImageDtl");

					objwsBase.wsGetUniqueData(nUID);
                    objDynamic = null;
                    // Example: with RightAdd true and RightEdit false, a new record gets an
                    // enabled Save while an existing one gets a disabled Save.
                    if ((nUID <= 0) || IsCopyToNew)
					{
						//Adding New
                        if (dt.Rows.Count > 0)
                        {
                            this.IsSaveButton = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightAdd"]);
                            this.rbtnSave.Enabled = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightAdd"]);
                            this.rbtnDelete.Enabled = false;
                        }

						this.DevMode = SystemClass.General.FormMode.AddNew;
						
						// Copy-to-new keeps the data just loaded for the old id but sets ModeForm
						// to AddNew and nUID to 0.
						if (IsCopyToNew == true)
						{
							dsBase.ExtendedProperties["ModeForm"] = SystemClass.General.FormMode.AddNew;
							this.nUID =0;
						}
					}
					else
					{
						//Editing existing.
                        if (dt.Rows.Count>0)
                        {
                            // In edit mode Save follows the edit right only. The Delete button is
                            // made visible, unless the global flag hides it, and is enabled by the
                            // delete right.
                            this.IsSaveButton = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightEdit"]);
                            this.rbtnSave.Enabled = GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightEdit"]);
                            this.IsDeleteButton = !SystemClass.General.gblboolNepalGST;
                            this.rbtnDelete.Enabled = this.IsDeleteButton && GeneralClass.BrironexConvert.ToBoolean(dt.Rows[0]["RightDelete"]);
                        }
						this.DevMode = SystemClass.General.FormMode.Editing;
					}
				}
				
				// Cleared first so that the previous record's remark does not remain if
				// ReadRemarks is overridden or returns nothing.
				this.Remarks="";
				this.ReadData(this.DevMode);
				this.FillDataInControls();
				this.ReadRemarks();
				this.SetControls();
                if (this.bsBase != null)
                    this.bsBase.ResumeBinding();

                // Written after the hooks have run, so it holds whatever ReadData or the service
                // left in dsBase.
                dsBase.ExtendedProperties["Tag"] = FormId;

                if (this.FirstControlToFocused != null)
                {
                    this.FirstControlToFocused.Focus();
                }
            }
			catch (Exception ex)
			{
				MessageClass.ErrorHandling("Exception", ex, true, "Problem in Getting Data", "frmBaseFormView_SetForm");
			}
		}

		/// <summary>
		/// The log view disables the buttons but leaves them visible; the normal path sets only
		/// visibility, and the enabled state comes from the rights code.
		/// </summary>
		public void SetControls()
		{
			if (this.IsFromMasterLog == true)
			{
				//disable all the operational button on ribbon
				this.rbtnNew.Enabled = false;
				this.rbtnDelete.Enabled = false;
				this.rbtnSave.Enabled = false;
				this.rbtnCancelChanges.Enabled = false;
			}
			else
			{
				this.rbtnNew.Visible = varIsNew;
				this.rbtnDelete.Visible = varIsDelete;
				this.rbtnSave.Visible = varIsSave;
				this.rbtnCancelChanges.Visible = varIsCancelChanges;
			}
		}

		/// <summary>
		/// Clears input controls and goes down into container controls recursively. The first
		/// matching branch wins, so a BrironexDateTimePicker is reset to the current time, not to
		/// empty text, because it is tested before TextBox.
		/// </summary>
		public static void EmptyAllControls(Control.ControlCollection conCollection)
		{
			foreach (Control c in conCollection)
			{
                if (c is BrironexControls.BrironexDateTimePicker)
                {
                    c.BackColor = System.Drawing.SystemColors.Window;
                    ((BrironexControls.BrironexDateTimePicker)c).Value = System.DateTime.Now;
                }
                else if (c is TextBox && !(c is BrironexControls.BrironexDateTimePicker))
				{
					c.Text = "";
					c.BackColor = System.Drawing.SystemColors.Window;
				}
				else if (c is RichTextBox)
				{
					c.Text = "";
					c.BackColor = System.Drawing.SystemColors.Window;
				}
				else if (c is ComboBox)
				{
					ComboBox co = (ComboBox) c;
					co.SelectedIndex = -1;
					co.Text = "";
					co.BackColor = System.Drawing.SystemColors.Window;
				}
				else if (c is CheckBox)
				{
					((CheckBox) c).Checked = false;
				}
				else if (c is GroupBox)
				{
					EmptyAllControls(c.Controls);
				}
				else if (c is TabPage)
				{
					EmptyAllControls(c.Controls);
				}
				else if (c is Panel)
				{
					EmptyAllControls(c.Controls);
				}
				else if (c is TabControl)
				{
					EmptyAllControls(c.Controls);
				}
				else if (c is BrironexTextBox)
				{
					EmptyAllControls(c.Controls);
				}
				else if (c is BrironexComboBox)
						{
                            BrironexComboBox co = (BrironexComboBox)c;
					co.SelectedIndex = -1;
					co.Text = "";
					co.BackColor = System.Drawing.SystemColors.Window;
						}
				else if (c is BrironexDateTextBox)
				{
					c.Text = "";
				}
				else if (c is BrironexCheckBox)
				{
					((CheckBox) c).Checked = false;
				}
				else if (c is BrironexPanel)
				{
					EmptyAllControls(c.Controls);
				}
		        else if (c is BrironexTabControl)
		        {
		            EmptyAllControls(c.Controls);
		        }
		        else if (c is TabPage)
		        {
		            EmptyAllControls(c.Controls);
		        }
			}
		}

		/// <summary>
		/// Fetches the stored remark for the current FormID and nUID; SaveData later writes Remarks
		/// back with the record.
		/// </summary>
		public virtual void ReadRemarks()
		{
			Remarks = objwsBase.wsGetRemark(FormID, nUID, FormID);
		}

        /// <summary>
        /// Saves grid and dropdown layouts, going down only through group boxes, tab pages, tab
        /// controls and user controls; grids inside containers of other types are not reached.
        /// </summary>
        public void SaveGridColProperties(Control.ControlCollection conCollection)
        {

            foreach (Control c in conCollection)
            {
                if (c is BrironexTrueDbGridNew)
                {
                    BaseForms.UIGeneral.SaveGridLayout((BrironexControls.BrironexTrueDbGridNew)c, "");
                }
                else if (c is BrironexDropDown)
                {
                    BaseForms.UIGeneral.SaveGridColProperties((BrironexControls.BrironexDropDown)c);
                }
                else if (c is BrironexGroupBox)
                {
                    SaveGridColProperties(c.Controls);
                }
                else if (c is TabPage)
                {
                    SaveGridColProperties(c.Controls);
                }
                else if (c is BrironexTabControl)
                {
                    SaveGridColProperties(c.Controls);
                }
                else if (c is BrironexUserControl)
                {
                    SaveGridColProperties(c.Controls);
                }
            }
        }

		public virtual void CreateControls()
		{

		}

		public virtual void InitData()
		{
			//-------------------------------
		}

		/// <summary>
		/// Hook called once on Load, before the first SetForm.
		/// </summary>
		public virtual void SetFormLoad()
		{
		}

		/// <summary>
		/// For a new record that is not a copy, adds one blank row to the first table. Overrides
		/// must leave a row 0, because FillDataTable and SaveData write to Rows[0].
		/// </summary>
		public virtual void ReadData(SystemClass.General.FormMode nMode)
		{
			if (nMode == SystemClass.General.FormMode.AddNew && IsCopyToNew == false)
			{
				//dates are added after binding-> would be binded anyway
				
				DataRow dr = dsBase.Tables[0].NewRow();
				dsBase.Tables[0].Rows.Add(dr);
			}
		}

		public virtual void FillDataInControls()
		{
		}

		/// <summary>
		/// Called by BaseSave before validation; it stamps the current user on the first row only
		/// when the table has an FKUserID column.
		/// </summary>
		public virtual void FillDataTable()
		{
			if (dsBase.Tables[0].Columns.Contains("FKUserID"))
				dsBase.Tables[0].Rows[0]["FKUserID"] = SystemClass.General.objSystemDef.UserID;
		}

		public virtual bool SaveData()
		{
			//-------------------------------
			string strError = "";
			// The Remarks column is added when missing so that the remark text can travel with the
			// first row to wsSaveData.
			if (!dsBase.Tables[0].Columns.Contains("Remarks")) 
			{
				//we can add column temporarily so that it will not
				//left in the database-we dont need xmlwriteschema
				//but it would be usefull if we want to be in 
				//database
				dsBase.Tables[0].Columns.Add("Remarks");
			}
			dsBase.Tables[0].Rows[0]["Remarks"] = Remarks;

			// The save counts as successful only when the service returns a positive id. That id
			// becomes the form's nUID; a failed save keeps the record's own.
			long nSavedID = objwsBase.wsSaveData(ref strError);
			if (nSavedID > 0) nUID = nSavedID;
			
			// A service error message is shown even when an id came back.
			if (!string.IsNullOrEmpty(strError)) MessageClass.Show(strError, SystemClass.General.gblstrRGProductName);

            return (nSavedID>0);
		}

		/// <summary>
		/// Returns true when there are no errors and no warnings and the optional stored-procedure
		/// check returns no rows. Errors always block. Warnings block only when
		/// IsMessageButtonYesNo is set and the dialog's Show returns true; example: 0 errors, 2
		/// warnings and the flag false gives true, and BaseSave then lists the 2 warnings.
		/// </summary>
		public virtual bool ValidData()
		{
            dsMessages = objwsBase.wsValidData();
        
            if (dsMessages == null || (dsMessages.Tables[0].Rows.Count <= 0 && dsMessages.Warnings.Rows.Count <= 0))
			{
                // The extra stored-procedure check runs only when dsBase names a procedure in
                // ExtendedProperties; each row of its first table becomes one line of the blocking
                // message.
                if (BrironexConvert.ToString(dsBase.ExtendedProperties["ValidateSPName"]) != "")
				{
					DataSet ds = objwsBase.wsValidDataSP();
					//--------------------------------------------------------
					if(ds.Tables.Count >0)
					{
						if (ds.Tables[0].Rows.Count > 0)
						{
							String str = "";
							foreach (DataRow dr in ds.Tables[0].Rows) {
								str += dr[0].ToString() +"\r\n" ;
							}
							MessageClass.Show(str, SystemClass.General.gblstrRGProductName); 
							return false;
						} 
					}
				}
				return true;
			}

            if (dsMessages.Tables[0].Rows.Count > 0)
			{
				frmMsg = new frmDetailGridmsg();
                frmMsg.Show(dsMessages.Messages, MessageClass.GetMessage("SaveNtAllow"), frmDetailGridmsg.BrironexMessageBoxButtons.OK, this);
				return false;
			}
            else if (dsMessages.Warnings.Rows.Count > 0)
			{
				if (IsMessageButtonYesNo) 
				{
					frmMsg = new frmDetailGridmsg();
					//ask user for the saving.
                    if (frmMsg.Show(dsMessages.Warnings, MessageClass.GetMessage("SelToSave"), "Warnings", frmDetailGridmsg.BrironexMessageBoxButtons.YesNo, this))
					{
						//dont need to save or not valid certainly
						return false;
					}	
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Only moves focus back; BaseUndo then reloads nUID from the service, which drops the
		/// unsaved edits.
		/// </summary>
		public virtual void UndoData()
		{
            if (this.FirstControlToFocused != null)
            {
                this.FirstControlToFocused.Focus();
            }
			//-------------------------------

		}

		//Ribbon Button Events
		public override void BaseNew()
		{
            // Acts only when New is visible, so a form whose IsNewButton is false ignores this
            // call.
            if (this.rbtnNew.Visible == true)
            {
                this.IsCopyToNew = false;
                this.Remarks = "";
                SetForm(0);
            }
		}

		public override bool BaseSave(bool FromDraft,bool SetNewForm,bool ShowSchedule,bool IsFromPrint)
		{
			bool Result = true;
			try
			{	
				//Check if data is Valid
                IsDataUpdate = true;
				this.rbnBase.Focus();
				// Save stays disabled during validation and saving so that a second click or Alt+S
				// cannot start a second save. Each return, after an exception too, enables it
				// again and resumes binding.
				this.rbtnSave.Enabled=false;
				this.FillDataTable();
				this.bsBase.SuspendBinding();
				
                if (this.ValidData())
				{
                    if (dsMessages != null && dsMessages.Warnings.Rows.Count>0 && !IsMessageButtonYesNo) 
					{
						frmMsg = new frmDetailGridmsg();
						if (dsMessages.Warnings.Rows.Count > 0) 
							frmMsg.Show(dsMessages.Warnings, "Message", frmDetailGridmsg.BrironexMessageBoxButtons.OK, this);
					}
					
					//save data is true 
					if(this.SaveData())
					{
                        // The copy is a record of its own now: a new record starts blank again.
                        this.IsCopyToNew = false;
                        if (objDynamic != null)
                            objDynamic.control.SaveControlsValue(false);

                        // With SetNewForm false the form stays on the saved record, and nUID
                        // already holds the id that SaveData returned.
                        if (this.CloseForm)
						{
							if (SetNewForm)
							{
								this.Close();
								GC.Collect();
							}
						}
						else
						{
							if (SetNewForm)
							{
                                this.SetForm(0);
							}
						}
					}
					else
					{
						// A failed save, like a failed validation, returns false at once, after
						// Save is enabled again and binding is resumed.
						SystemClass.MessageClass.Show("ProbSaveData", "Save Data");
						this.rbtnSave.Enabled=true;
                        bsBase.ResumeBinding();
						return false;
					}
				}
				else
				{
					rbtnSave.Enabled=true;
                    bsBase.ResumeBinding();
					return false;
				}
				//data is saved now restore form our state.
				
				this.rbtnSave.Enabled=true;
                bsBase.ResumeBinding();
			}
			catch (Exception ex)
			{	
				MessageClass.ErrorHandling("Exception", ex,true, "Problem in Saving Data",
					"frmBaseFormView_BaseSave");
				this.rbtnSave.Enabled=true;
                bsBase.ResumeBinding();
				Result = false;
			}
			return Result;
		}

		public override void BaseDelete()
		{
			//---------------         
			try
			{
                IsDataUpdate = true;
				string strMsg = string.Empty;

                // Deletes only an existing record in Editing mode, with Delete visible and the
                // user's confirmation. wsCheckReferences returns an empty string when nothing
                // refers to the record; otherwise its text is shown and nothing is deleted.
                if (this.rbtnDelete.Visible == true && DevMode == SystemClass.General.FormMode.Editing && MessageClass.ShowYesNoMsg("WntToDel", "Confirm Delete", MessageBoxDefaultButton.Button1))
				{
					strMsg = objwsBase.wsCheckReferences();
                    if (strMsg == string.Empty)
					{
						if (objwsBase.wsDeleteData())
						{
                            if (this.rbtnUserDefined != null && this.rbtnUserDefined.Visible == true)
                            {
                                // Removes the user-defined values as well, through a popup keyed
                                // like UserDefined's: nUID 57 becomes "57" padded with spaces to
                                // 12 characters, and an id of 0 or less becomes "0".
                                objDynamic = new DynamicForms.frmDynamicpopUp(UserDefinedFormID, (this.nUID > 0 ? this.nUID.ToString().PadRight(12) : "0"), "", objwsBase);
                                objDynamic.control.DeleteData(true);
                            }
                            
                            // A non-modal form moves on to a blank record, and a modal one closes.
                            if (this.Modal == false || DevMode == SystemClass.General.FormMode.AddNew)
                                SetForm(0);
                            else
                                this.Close();
						}
					}
					else
                        SystemClass.MessageClass.Show("Reference", strMsg, "Delete Check");
				}
			}
			catch (Exception ex)
			{
				MessageClass.ErrorHandling("DelNtPoss", ex, true, ex.Message,
					"Master_DeleteData");
			}
		}

		public override void BaseUndo()
		{
			UndoData();
			this.SetForm(nUID);
		}

		/// <summary>
		/// Only a non-modal form asks before quitting; a modal form always closes.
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

		/// <summary>
		/// Remarks takes the dialog's text whatever the dialog returns, and it reaches the server
		/// only with the next SaveData.
		/// </summary>
		public override void BaseRemark()
		{
			frmRemarks f = new frmRemarks(this.nUID, FormID, FormID, Remarks, true);
			f.ShowDialog(this);
			this.Remarks = f.Remarks;
			f.Dispose();
		}

		/// <summary>
		/// Images are keyed by the negated form id, so FormID 120 is passed as -120. Pending images
		/// in ImageDtl go back into the dialog, and on OK a copy of the dialog's table replaces
		/// them.
		/// </summary>
		public override void BaseUploadImage()
		{
			base.BaseUploadImage();
			frmImages f;
			if (dsBase.Tables.Contains("ImageDtl"))
			{
				f = new frmImages(-1 * FormID, nUID, dsBase.Tables["ImageDtl"]);
			}
			else
			{
				f = new frmImages(-1 * FormID, nUID);
			}
			f.ShowDialog();
			if (f.Result == DialogResult.OK)
			{
				if (dsBase.Tables.Contains("ImageDtl"))
					dsBase.Tables.Remove("ImageDtl");
				
				dsBase.Tables.Add(f.dsImage.Tables[0].Copy());
			}
			f.Dispose();
		}

        public override void SetGridLayout(BrironexControls.BrironexTrueDbGridNew dg)
        {
            base.SetGridLayout(dg);
            // Applies the grid layout stored under this form's Name.
            BaseForms.UIGeneral.SetGridLayout(dg, this, this.Name);
        }

        /// <summary>
        /// Walks this.Controls whatever collection is passed in, then reports the saved layout.
        /// </summary>
        public override void SaveLayout(Control.ControlCollection conCollection)
        {
            base.SaveLayout(conCollection);

            SaveGridColProperties(this.Controls);
           
            SystemClass.MessageClass.Show("LaySave", true);
        }

        private void rbtnUserDefined_Click(object sender, System.EventArgs e)
        {
            UserDefined();
        }

		/// <summary>
		/// The popup is reused across openings until SetForm resets it, so values entered in it are
		/// kept until BaseSave calls SaveControlsValue.
		/// </summary>
		public void UserDefined()
		{
			if (this.objDynamic == null)
			{
                objDynamic = new DynamicForms.frmDynamicpopUp(UserDefinedFormID, ((nUID > 0) ? nUID.ToString().PadRight(12) : "0"), "", objwsBase);

			}
			objDynamic.ShowDialog(this);
		}

		protected override void Dispose(bool disposing)
		{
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
        /// The components container is created first because CreateBaseControls puts errRemark into
        /// it; the Load, Shown and FormClosing handlers are connected here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBase.Location = new System.Drawing.Point(0, 0);
            this.gbBase.Size = new System.Drawing.Size(1016, 592);
            this.slBase.ResizeFonts = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1010, 650);
            this.Name = "frmBaseFormView";
            this.Text = "BaseFormView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBaseFormView_FormClosing);
            this.Load += new System.EventHandler(this.frmBaseFormView_Load);
            this.Shown += new System.EventHandler(this.frmBaseFormView_Shown);
        }
    }
}
