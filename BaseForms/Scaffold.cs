// SCAFFOLD: declarations only, to be replaced by the real classes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BaseForms
{
    using BrironexControls;

    public class frmBaseC1Form : Form
    {
        public C1.Win.C1Sizer.C1SizerLight slBase; /*M*/
        public C1.Win.C1Ribbon.C1Ribbon rbnBase; /*M*/
        public Control gbBase; /*M*/
        public BrironexRibbonTab rtabHome; /*M*/
        public BrironexRibbonTab rtabView; /*M*/
        public BrironexRibbonTab rtabOptions; /*M*/
        public BrironexRibbonGroup rgbHome; /*M*/
        public BrironexRibbonGroup rgbUserDefined; /*M*/
        public BrironexRibbonButton rbtnUserDefined; /*M*/
        public BrironexRibbonButton rbtnNew; /*M*/
        public BrironexRibbonButton rbtnSave; /*M*/
        public BrironexRibbonButton rbtnDelete; /*M*/
        public BrironexRibbonButton rbtnCancelChanges; /*M*/
        public BrironexRibbonButton rbtnCancel; /*M*/
        public BrironexRibbonButton rbtnDraft; /*M*/
        public BrironexRibbonButton rbtnPrintBarcode; /*M*/
        public BrironexRibbonButton rbtnPrint; /*M*/
        public BrironexRibbonButton rbtnPreview; /*M*/
        public BrironexRibbonButton rbtnPrintOptions; /*M*/
        public BrironexRibbonButton rbtnLock; /*M*/
        public BrironexRibbonButton rbtnSetRibbonLayout; /*M*/
        public BrironexRibbonButton rbtnSetGridLayout; /*M*/
        public BrironexRibbonButton rbtnSaveLayout; /*M*/
        public BrironexRibbonButton rbtnOption2; /*M*/
        public BrironexRibbonButton rbtnOption3; /*M*/
        public BrironexRibbonButton rbtnOption4; /*M*/
        public BrironexRibbonButton rbtnOption5; /*M*/
        public Control MainGrid; /*M*/
        public DataSet dsBase; /*M*/
        public long nUID; /*M*/
        public string Remarks; /*M*/
        public string UniqueColumn; /*M*/
        public string UserDefinedFormID; /*M*/
        public bool IsUploadImage; /*M*/
        public bool CloseForm; /*M*/
        public bool IsDisposing; /*M*/
        public long SearchID; /*M*/
        public void CreateRibbonTabs(string s) { } /*M*/
        public void BaseInformation() { } /*M*/
        public void SetFormPosition() { } /*M*/
        public void BaseExportToExcel(BrironexTrueDbGridNew dg, string s) { } /*M*/
        public void BaseOptionsClick(string tag) { } /*M*/
        public void FindData(object sender, KeyEventArgs e) { } /*M*/
        public void DisplayRemark(long pkid, bool allowEdit) { } /*M*/
        public virtual void BaseNew() { } /*M*/
        public virtual bool BaseSave(bool FromDraft, bool SetNewForm, bool ShowSchedule, bool IsFromPrint) { throw null; } /*M*/
        public virtual void BaseDelete() { } /*M*/
        public virtual void BaseUndo() { } /*M*/
        public virtual void BaseRemark() { } /*M*/
        public virtual void BaseUploadImage() { } /*M*/
        public virtual void SetGridLayout(BrironexTrueDbGridNew dg) { } /*M*/
        public virtual void SetGridLayout() { } /*M*/
        public virtual void SaveLayout(Control.ControlCollection conCollection) { } /*M*/
        public virtual void BasePrint() { } /*M*/
        public virtual void BasePreview() { } /*M*/
        public virtual void BasePrintOption() { } /*M*/
        public virtual void BaseSaveLayout() { } /*M*/
        public virtual void BaseOptions1Click() { } /*M*/
        public virtual void ExportToExcel() { } /*M*/
        public virtual void FormView() { } /*M*/
        public virtual void BaseExit() { } /*M*/
        public virtual void SetSearchCondition() { } /*M*/
    }

    public class frmBaseBrironexForm : Form
    {
        public BrironexControls.BrironexHelpProvider hlpBase; /*M*/
        public Panel pnlBase; /*M*/
        public Panel pnlTitleBar; /*M*/
        public Button btnDtl; /*M*/
        public Button btnMax; /*M*/
        public Button btnClose; /*M*/
        public Button btnMin; /*M*/
        public Button btnIcon; /*M*/
        public ToolStrip tsDetail; /*M*/
        public bool AllowMaximize; /*M*/
        public long FormId; /*M*/
        public long nUID; /*M*/
        public string TitleText; /*M*/
        public bool IsFromExitButton; /*M*/
        public DataSet dsBase; /*M*/
        public Control FirstControlToFocused; /*M*/
        public string Remarks; /*M*/
        public string UniqueColumn; /*M*/
        public void CloseDetailMenu() { } /*M*/
        public virtual void CreateControls() { } /*M*/
        public virtual void SetFormLoad() { } /*M*/
        public virtual void ReadData(SystemClass.General.FormMode nMode) { } /*M*/
        public virtual void FillDataInControls() { } /*M*/
        public virtual void ReadRemarks() { } /*M*/
        public virtual void FillDataTable() { } /*M*/
        public virtual bool SaveData() { throw null; } /*M*/
        public virtual bool ValidData() { throw null; } /*M*/
        public virtual void UndoData() { } /*M*/
        public virtual void BaseNew() { } /*M*/
        public virtual bool BaseSave(bool FromDraft, bool SetNewForm, bool ShowSchedule, bool IsFromPrint) { throw null; } /*M*/
        public virtual void BaseDelete() { } /*M*/
        public virtual void BaseUndo() { } /*M*/
    }


    public class BrironexRoundButton : Button
    {
        public BrironexRoundButton(IContainer container) { } /*M*/
        public bool RoundBorder; /*M*/
    }

    public class RBrironexPanel : Panel
    {
        public RBrironexPanel(IContainer container) { } /*M*/
    }

    public class frmDetailGridmsg : Form
    {
        public enum BrironexMessageBoxButtons
        {
            OK, /*M*/
            YesNo, /*M*/
        }
        public void Show(DataTable dt, string message, BrironexMessageBoxButtons buttons, Form owner) { } /*M*/
        public bool Show(DataTable dt, string message, string caption, BrironexMessageBoxButtons buttons, Form owner) { throw null; } /*M*/
    }

    public static class UIGeneral
    {
        public static string GetLangCaptions(string text) { throw null; } /*M*/
        public static void SetGridLayout(BrironexTrueDbGridNew dg, Form frm, string formName) { } /*M*/
        public static void SetGridLayout(BrironexTrueDbGridNew dg, Form frm, string formName, bool b) { } /*M*/
        public static void SaveGridColProperties(Control.ControlCollection conCollection, string s) { } /*M*/
        public static void SaveGridColProperties(BrironexDropDown dd) { } /*M*/
        public static void SaveGridLayout(BrironexTrueDbGridNew dg, string s) { } /*M*/
        public static void LoadLayout(BrironexTrueDbGridNew dg, string s) { } /*M*/
    }

    public static class PrintData
    {
        public static void PrintPreview(BrironexTrueDbGridNew dg, string title, string subTitle, bool b) { } /*M*/
        public static void Print(BrironexTrueDbGridNew dg, string title, string subTitle, bool b) { } /*M*/
    }

    public class frmFilterCustomer : Form
    {
        public string strFilterParty; /*M*/
    }
    public class frmFilterVendor : Form
    {
        public string strFilterParty; /*M*/
    }
    public class frmFilterAccount : Form
    {
        public string strFilterParty; /*M*/
    }
    public class frmFilterProduct : Form
    {
        public string strFilterProduct; /*M*/
        public string strFilterLocationIDs; /*M*/
    }

    // Namespace of the next four is NOT fixed by the sources (unqualified names); BaseForms is a choice.
    public class frmRemarks : Form
    {
        public frmRemarks(long nUID, long formID, long formID2, string remarks, bool allowEdit) { } /*M*/
        public string Remarks; /*M*/
    }
    public class frmImages : Form
    {
        public frmImages(long negFormID, long nUID, DataTable dtImages) { } /*M*/
        public frmImages(long negFormID, long nUID) { } /*M*/
        public DialogResult Result; /*M*/
        public DataSet dsImage; /*M*/
    }
    public class frmHelp : Form { }
}

namespace ReportBase
{
    public class frmPrintoptions : Form
    {
        public frmPrintoptions(bool isDotMatrix, short pageLength, short noOfCopies, bool isThermal, string printerName) { } /*M*/
        public bool ShowOption() { throw null; } /*M*/
        public short PageLength; /*M*/
        public short NoOfCopies; /*M*/
        public bool IsThermal; /*M*/
        public string PrinterName; /*M*/
    }
}
