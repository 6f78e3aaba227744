/*
 * Builds in code a ribbon of command buttons above a group box that holds a derived form's
 * controls, and wires each button to a virtual method the derived forms override. The ribbon's
 * minimised state, the window bounds and the grid layouts are saved and restored through
 * wsGeneralService, keyed by form name. Order matters: a derived form can change the ribbon and
 * call CreateRibbonTabs before OnLoad runs. OnLoad then adds the Options tab, restores the ribbon
 * state and window bounds, and hooks the grids' context menus. Excel export, find, remarks and
 * information work here on MainGrid; the other commands are empty hooks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrironexControls;
using GeneralClass;
using wsTrekkerWinServices;

namespace BaseForms
{
    /// <summary>
    /// Base of the ribbon-style forms: the ribbon rbnBase (Home, View and Options tabs) above the
    /// group box gbBase that holds the derived form's controls. Each ribbon button calls its
    /// virtual; the derived forms override those they handle and hide the buttons they don't use.
    /// </summary>
    public class frmBaseC1Form : Form
    {
        /// <summary>
        /// Owns gbBase and is disposed with the form.
        /// </summary>
        private IContainer components = new Container();
        public C1.Win.C1Sizer.C1SizerLight slBase;
        public C1.Win.C1Ribbon.C1Ribbon rbnBase;
        public BrironexGroupBox gbBase;
        public BrironexRibbonTab rtabHome;
        public BrironexRibbonTab rtabView;
        public BrironexRibbonTab rtabOptions;
        public BrironexRibbonGroup rgbHome;
        public BrironexRibbonGroup rgbView;
        public BrironexRibbonGroup rgbOptions;
        public BrironexRibbonGroup rgbUserDefined;
        public BrironexRibbonButton rbtnUserDefined;
        public BrironexRibbonButton rbtnNew;
        public BrironexRibbonButton rbtnSave;
        public BrironexRibbonButton rbtnDelete;
        public BrironexRibbonButton rbtnCancelChanges;
        public BrironexRibbonButton rbtnPrint;
        public BrironexRibbonButton rbtnRemark;
        public BrironexRibbonButton rbtnInformation;
        public BrironexRibbonButton rbtnUploadImage;
        public BrironexRibbonButton rbtnExit;
        public BrironexRibbonButton rbtnCancel;
        public BrironexRibbonButton rbtnDraft;
        public BrironexRibbonButton rbtnLock;
        public BrironexRibbonButton rbtnPrintBarcode;
        public BrironexRibbonButton rbtnPreview;
        public BrironexRibbonButton rbtnPrintOptions;
        public BrironexRibbonButton rbtnSetGridLayout;
        public BrironexRibbonButton rbtnSaveLayout;
        public BrironexRibbonButton rbtnSetRibbonLayout;
        public BrironexRibbonButton rbtnExportToExcel;
        public BrironexRibbonButton rbtnOption2;
        public BrironexRibbonButton rbtnOption3;
        public BrironexRibbonButton rbtnOption4;
        public BrironexRibbonButton rbtnOption5;

        /// <summary>
        /// The grid the built-in commands act on: export, find and grid layout do nothing unless it
        /// is a BrironexTrueDbGridNew.
        /// </summary>
        public Control MainGrid;
        public DataSet dsBase;
        /// <summary>
        /// Record ID shown by BaseInformation.
        /// </summary>
        public long nUID;
        /// <summary>
        /// Passed to the remarks dialog and read back from it when the dialog closes.
        /// </summary>
        public string Remarks;
        public string UniqueColumn = "";
        public string UserDefinedFormID = "";
        public bool CloseForm;
        /// <summary>
        /// Set while the form is closing, and cleared again when a handler cancels the close.
        /// </summary>
        public bool IsDisposing;
        public long SearchID;

        // The form name the ribbon layout is kept under, once CreateRibbonTabs has been called.
        private string ribbonLayoutName;
        /// <summary>
        /// True only while base.OnFormClosing runs, so that BaseExit called from a closing handler
        /// doesn't call Close again.
        /// </summary>
        private bool isClosing;

        public frmBaseC1Form()
        {
            slBase = new C1.Win.C1Sizer.C1SizerLight();
            rbnBase = new C1.Win.C1Ribbon.C1Ribbon();
            gbBase = new BrironexGroupBox(components);
            ((ISupportInitialize)rbnBase).BeginInit();
            // Layout stays suspended while the ribbon and group box are built, and resumes at the
            // end of the constructor.
            SuspendLayout();

            // Each click calls the matching virtual method, so a derived form's override runs
            // without attaching any handler itself.
            rbtnNew = NewButton("rbtnNew", "New", "Alt+N", delegate { BaseNew(); });
            // Save passes FromDraft as false; Draft below calls the same BaseSave with FromDraft
            // set to true.
            rbtnSave = NewButton("rbtnSave", "Save", "Alt+S", delegate { BaseSave(false, true, true, false); });
            rbtnDelete = NewButton("rbtnDelete", "Delete", "Alt+D", delegate { BaseDelete(); });
            rbtnCancelChanges = NewButton("rbtnCancelChanges", "Undo", "Alt+A", delegate { BaseUndo(); });
            rbtnPrint = NewButton("rbtnPrint", "Print", "Alt+P", delegate { BasePrint(); });
            rbtnRemark = NewButton("rbtnRemark", "Remark", "Alt+M", delegate { BaseRemark(); });
            rbtnInformation = NewButton("rbtnInformation", "Information", "Alt+I", delegate { BaseInformation(); });
            rbtnUploadImage = NewButton("rbtnUploadImage", "Upload Image", "", delegate { BaseUploadImage(); });
            rbtnExit = NewButton("rbtnExit", "Exit", "Alt+X", delegate { BaseExit(); });
            // Cancel, Lock and Print Barcode get no click handler here.
            rbtnCancel = NewButton("rbtnCancel", "Cancel", "", null);
            rbtnDraft = NewButton("rbtnDraft", "Draft", "", delegate { BaseSave(true, true, true, false); });
            rbtnLock = NewButton("rbtnLock", "Lock", "", null);
            rbtnPrintBarcode = NewButton("rbtnPrintBarcode", "Print Barcode", "", null);
            rbtnPreview = NewButton("rbtnPreview", "Preview", "Alt+V", delegate { BasePreview(); });
            rbtnPrintOptions = NewButton("rbtnPrintOptions", "Print Options", "Alt+O", delegate { BasePrintOption(); });
            rbtnSetGridLayout = NewButton("rbtnSetGridLayout", "Set Grid Layout", "Alt+G", delegate { SetGridLayout(); });
            rbtnSaveLayout = NewButton("rbtnSaveLayout", "Save Layout", "Alt+L", delegate { BaseSaveLayout(); });
            rbtnSetRibbonLayout = NewButton("rbtnSetRibbonLayout", "Set Ribbon Layout", "", delegate { SetRibbonLayout(); });
            rbtnExportToExcel = NewButton("rbtnExportToExcel", "Export to Excel", "Ctrl+0", delegate { BaseOptions1Click(); });
            rbtnOption2 = NewOption(2);
            rbtnOption3 = NewOption(3);
            rbtnOption4 = NewOption(4);
            rbtnOption5 = NewOption(5);
            // The transaction buttons stay hidden unless a derived form shows them.
            rbtnCancel.Visible = rbtnDraft.Visible = rbtnLock.Visible = rbtnPrintBarcode.Visible = false;
            // This Tag marks Export to Excel as option 1, the value BaseOptionsClick maps to
            // BaseOptions1Click.
            rbtnExportToExcel.Tag = "1";

            // The Home group holds the record commands, including the hidden transaction buttons.
            rgbHome = NewGroup("rgbHome", rbtnNew, rbtnSave, rbtnDelete, rbtnCancelChanges, rbtnPrint, rbtnRemark,
                rbtnInformation, rbtnUploadImage, rbtnExit, rbtnCancel, rbtnDraft, rbtnLock, rbtnPrintBarcode);
            rgbView = NewGroup("rgbView", rbtnPreview, rbtnPrintOptions, rbtnSetGridLayout, rbtnSaveLayout, rbtnSetRibbonLayout);
            rgbOptions = NewGroup("rgbOptions", rbtnExportToExcel, rbtnOption2, rbtnOption3, rbtnOption4, rbtnOption5);
            rtabHome = NewTab("rtabHome", "&1.Home", rgbHome);
            rtabView = NewTab("rtabView", "&2.View", rgbView);
            rtabOptions = NewTab("rtabOptions", "&6.Options", rgbOptions);
            rbnBase.Name = "rbnBase";
            rbnBase.Dock = DockStyle.Top;
            // Only Home and View join the ribbon here; Options is added in OnLoad.
            rbnBase.Tabs.Add(rtabHome);
            rbnBase.Tabs.Add(rtabView);
            // The ribbon's height changes when it is minimised or restored, so gbBase is refitted
            // below it.
            rbnBase.SizeChanged += delegate { FitBaseGroup(); };

            gbBase.Name = "gbBase";
            gbBase.Dock = DockStyle.Fill;
            // KeyPreview lets the form's key handlers see keys before the focused control does.
            KeyPreview = true;
            // gbBase first, so the ribbon docks at the top and gbBase fills the rest.
            Controls.Add(gbBase);
            Controls.Add(rbnBase);
            ((ISupportInitialize)rbnBase).EndInit();
            // The size the derived forms' designers place their anchored controls in.
            ClientSize = new Size(1010, 650);
            ResumeLayout(true);
        }

        public bool IsUploadImage
        {
            // The Upload Image button is shown exactly when this is true.
            get { return rbtnUploadImage.Visible; }
            set { rbtnUploadImage.Visible = value; }
        }

        private string RibbonLayoutName
        {
            // Falls back to the form's Name when CreateRibbonTabs was given an empty name or null,
            // or was never called.
            get { return string.IsNullOrEmpty(ribbonLayoutName) ? Name : ribbonLayoutName; }
        }

        #region Ribbon construction

        private static BrironexRibbonButton NewButton(string name, string text, string shortcut, EventHandler click)
        {
            // The last argument is the caption followed by the shortcut, wrapped in italic and
            // underline tags, such as Save followed by Alt+S. Without a shortcut it is the caption
            // alone.
            BrironexRibbonButton btn = new BrironexRibbonButton(name, text, shortcut,
                shortcut == "" ? text : text + " (<i><u>" + shortcut + "</u></i>)");
            if (click != null)
            {
                btn.Click += click;
            }
            return btn;
        }

        // Option buttons 2 to 5 are for the derived forms to name and show; their Tag is their number.
        private BrironexRibbonButton NewOption(int number)
        {
            // Option n gets the shortcut Ctrl+(n-1): option 2 gets Ctrl+1, following Export to
            // Excel's Ctrl+0.
            BrironexRibbonButton btn = NewButton("rbtnOption" + number, "Option " + number, "Ctrl+" + (number - 1), null);
            btn.Tag = number.ToString();
            btn.Visible = false;
            // The Tag is read at click time, so a derived form that changes it changes the number
            // BaseOptionsClick receives.
            btn.Click += delegate { BaseOptionsClick(btn.Tag.ToString()); };
            return btn;
        }

        private static BrironexRibbonGroup NewGroup(string name, params BrironexRibbonButton[] buttons)
        {
            BrironexRibbonGroup group = new BrironexRibbonGroup();
            group.Name = name;
            group.Items.AddRange(buttons);
            return group;
        }

        private static BrironexRibbonTab NewTab(string name, string text, BrironexRibbonGroup group)
        {
            BrironexRibbonTab tab = new BrironexRibbonTab();
            tab.Name = name;
            tab.Text = text;
            tab.Groups.Add(group);
            return tab;
        }

        #endregion

        #region Form events

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load first, so a derived form's Load handler can replace
            // rtabOptions or move rgbOptions before the checks below run.
            base.OnLoad(e);
            // The Options tab joins the ribbon now: a derived form may have replaced it while
            // loading, and the option buttons then go to its tab.
            if (!rbnBase.Tabs.Contains(rtabOptions))
            {
                rbnBase.Tabs.Add(rtabOptions);
            }
            if (!rtabOptions.Groups.Contains(rgbOptions))
            {
                rtabOptions.Groups.Add(rgbOptions);
            }
            // The stored ribbon state is read only after CreateRibbonTabs has been called; an
            // empty answer leaves the ribbon as built.
            string minimized = ribbonLayoutName == null ? "" : new wsGeneralService().wsGetRibbonLayout(RibbonLayoutName, "Minimized");
            if (minimized != "")
            {
                rbnBase.Minimized = BrironexConvert.ToBoolean(minimized);
            }
            // Window bounds are restored before FitBaseGroup, so gbBase is sized for the final
            // client area.
            RestoreFormPosition();
            FitBaseGroup();
            // Runs over all nested controls each time the form loads.
            SetGridMenus(Controls);
        }

        // The grids' context menu item "Set Grid Layout" calls SetGridLayout for its grid.
        private void SetGridMenus(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                // A grid's own child controls are not searched further.
                BrironexTrueDbGridNew grid = c as BrironexTrueDbGridNew;
                if (grid != null)
                {
                    // The handler captures this grid, so each grid's menu item opens the layout
                    // for that grid through the virtual SetGridLayout overload.
                    grid.CTMSGrid.Items["mnuItemSetGridLayout"].Click += delegate { SetGridLayout(grid); };
                }
                else
                {
                    SetGridMenus(c.Controls);
                }
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // isClosing covers only the FormClosing handlers, which may call BaseExit.
            isClosing = true;
            IsDisposing = true;
            base.OnFormClosing(e);
            isClosing = false;
            // A handler that cancels the close keeps the form alive, so IsDisposing is cleared
            // again.
            if (e.Cancel)
            {
                IsDisposing = false;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitBaseGroup();
        }

        // A derived form may undock gbBase; it then still takes the client area below the ribbon.
        private void FitBaseGroup()
        {
            // For example, with the ribbon's bottom at 150 and a client height of 650, gbBase gets
            // a height of 500. Math.Max keeps the height at 0 when the ribbon is taller than the
            // client area.
            if (gbBase != null && gbBase.Dock == DockStyle.None && WindowState != FormWindowState.Minimized)
            {
                gbBase.SetBounds(0, rbnBase.Bottom, ClientSize.Width, Math.Max(0, ClientSize.Height - rbnBase.Bottom));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes gbBase and anything else registered with components.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Ribbon and form layout

        /// <summary>
        /// Restores, when the form loads, whether the ribbon is minimised for this form (kept under
        /// formName, or the form's Name when it is empty); Set Ribbon Layout stores it.
        /// </summary>
        public void CreateRibbonTabs(string formName)
        {
            // null is stored as empty, which RibbonLayoutName maps to the form's Name. Any call
            // here also makes OnLoad read the stored ribbon state.
            ribbonLayoutName = formName ?? "";
        }

        private void SetRibbonLayout()
        {
            // The answer is applied at once and stored as "True" or "False" under the ribbon
            // layout name.
            bool minimized = SystemClass.MessageClass.ShowYesNoMsg("Keep the ribbon minimised when this form opens?", "Set Ribbon Layout", MessageBoxDefaultButton.Button2);
            rbnBase.Minimized = minimized;
            // The value is stored even if CreateRibbonTabs was never called, but OnLoad reads it
            // back only after that call.
            new wsGeneralService().wsSetRibbonLayout(RibbonLayoutName, "Minimized", minimized.ToString());
            SystemClass.MessageClass.Show("LaySave", true);
        }

        // Saves the form's position and size with the grid layouts; they are restored when it loads.
        public void SetFormPosition()
        {
            // When the form is maximised or minimised, RestoreBounds gives its normal-state
            // bounds, so the saved size is the one to reopen at.
            Rectangle r = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            // Saved as "x,y,width,height" under the key FormPosition among the form's grid
            // layouts, for example "120,80,1026,689".
            new wsGeneralService().wsSetGridLayout(Name, "FormPosition", r.X + "," + r.Y + "," + r.Width + "," + r.Height);
        }

        private void RestoreFormPosition()
        {
            string[] parts = BrironexConvert.ToString(new wsGeneralService().wsGetGridLayout(Name, "FormPosition")).Split(',');
            // Anything other than four comma-separated parts, including an empty answer when
            // nothing is stored, keeps the designed start position.
            if (parts.Length == 4)
            {
                // A manual start position stops the form from being placed elsewhere when it
                // shows, so the restored bounds hold.
                StartPosition = FormStartPosition.Manual;
                Bounds = new Rectangle(BrironexConvert.ToInt32(parts[0]), BrironexConvert.ToInt32(parts[1]),
                    BrironexConvert.ToInt32(parts[2]), BrironexConvert.ToInt32(parts[3]));
            }
        }

        #endregion

        #region Base commands

        public void BaseInformation()
        {
            // Form ID is the form's Tag, the same value DisplayRemark passes as the form ID.
            MessageBox.Show(this, "Form: " + Text + " (" + Name + ")\nForm ID: " + BrironexConvert.ToString(Tag)
                + "\nRecord ID: " + nUID, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void DisplayRemark(long pkid, bool allowEdit)
        {
            // The form's Tag, converted to a number, is passed as both ID arguments.
            long formID = BrironexConvert.ToInt64(Tag);
            using (frmRemarks f = new frmRemarks(pkid, formID, formID, Remarks, allowEdit))
            {
                f.ShowDialog(this);
                // Remarks is read back from the dialog however it was closed.
                Remarks = f.Remarks;
            }
        }

        /// <summary>
        /// Writes the grid's visible rows and columns to an Excel workbook. Without a file name the
        /// user picks one.
        /// </summary>
        public void BaseExportToExcel(BrironexTrueDbGridNew dg, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "Excel workbook (*.xlsx)|*.xlsx";
                    // The form's caption is the suggested file name and also becomes the sheet
                    // name.
                    dlg.FileName = Text + ".xlsx";
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    fileName = dlg.FileName;
                }
            }
            try
            {
                // The cursor is reset on both paths before any message is shown.
                Cursor = Cursors.WaitCursor;
                UIGeneral.ExportToExcel(dg, Text, fileName);
                Cursor = Cursors.Default;
                SystemClass.MessageClass.Show("Exported to " + fileName, "Export to Excel");
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Export failures are reported through the shared error handler and not rethrown.
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmBaseC1Form_BaseExportToExcel");
            }
        }

        /// <summary>
        /// Asks for a text and moves MainGrid's current row to the first row holding it.
        /// </summary>
        public void FindData(object sender, KeyEventArgs e)
        {
            // Does nothing unless MainGrid is a grid of this type.
            BrironexTrueDbGridNew grid = MainGrid as BrironexTrueDbGridNew;
            if (grid == null)
            {
                return;
            }
            string text = UIGeneral.AskText(this, "Find", "Find what:");
            // A cancelled or empty prompt does nothing.
            if (!string.IsNullOrEmpty(text))
            {
                int row = UIGeneral.FindRow(grid, text);
                if (row >= 0)
                {
                    // Setting Row makes the found row the grid's current row.
                    grid.Row = row;
                }
                else
                {
                    SystemClass.MessageClass.Show("\"" + text + "\" was not found.", "Find");
                }
            }
        }

        // Export to Excel.
        public virtual void BaseOptions1Click()
        {
            if (MainGrid is BrironexTrueDbGridNew)
            {
                BaseExportToExcel((BrironexTrueDbGridNew)MainGrid, "");
            }
        }

        // Option 1 is Export to Excel; the others are for the derived forms that show them.
        public virtual void BaseOptionsClick(string tag)
        {
            // Any tag other than "1" does nothing here unless an override handles it.
            if (tag == "1")
            {
                BaseOptions1Click();
            }
        }

        public virtual void BaseExit()
        {
            // Called from FormClosing the form is closing already.
            if (!isClosing)
            {
                Close();
            }
        }

        /// <summary>
        /// The ribbon's Set Grid Layout acts on MainGrid; the grid context menus call the overload
        /// directly.
        /// </summary>
        public virtual void SetGridLayout()
        {
            if (MainGrid is BrironexTrueDbGridNew)
            {
                // Hands off to the virtual overload, which is empty unless a derived form
                // overrides it.
                SetGridLayout((BrironexTrueDbGridNew)MainGrid);
            }
        }

        public virtual void BaseSaveLayout()
        {
            // Passes the form's top-level controls; an override decides which grids to save.
            SaveLayout(Controls);
        }

        #endregion

        #region Hooks for the derived forms

        public virtual void BaseNew()
        {
        }

        /// <summary>
        /// Always returns false here; the ribbon's Save and Draft ignore the result.
        /// </summary>
        public virtual bool BaseSave(bool FromDraft, bool SetNewForm, bool ShowSchedule, bool IsFromPrint)
        {
            return false;
        }

        public virtual void BaseDelete()
        {
        }

        public virtual void BaseUndo()
        {
        }

        public virtual void BaseRemark()
        {
        }

        public virtual void BaseUploadImage()
        {
        }

        public virtual void BasePrint()
        {
        }

        public virtual void BasePreview()
        {
        }

        public virtual void BasePrintOption()
        {
        }

        public virtual void ExportToExcel()
        {
        }

        public virtual void FormView()
        {
        }

        public virtual void SetSearchCondition()
        {
        }

        /// <summary>
        /// The ribbon and the grids' context menus both end here, so Set Grid Layout does nothing
        /// until a derived form overrides this.
        /// </summary>
        public virtual void SetGridLayout(BrironexTrueDbGridNew dg)
        {
        }

        /// <summary>
        /// Save Layout ends here with the form's top-level controls and does nothing until
        /// overridden.
        /// </summary>
        public virtual void SaveLayout(Control.ControlCollection conCollection)
        {
        }

        #endregion
    }
}
