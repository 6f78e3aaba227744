// SCAFFOLD: declarations only, to be replaced by the real classes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BrironexControls
{
    public class BrironexHelpProvider : Component                                   
    {
        public void SetHelpTopic(object component, string topic) { } /*M*/
    }
}

namespace BrironexControls
{
    public class BrironexBindingSource : BindingSource { }
    public class BrironexErrorProvider : ErrorProvider
    {
        public BrironexErrorProvider(IContainer container) { } /*M*/
    }
    public class BrironexRibbonButton : C1.Win.C1Ribbon.RibbonButton
    {
        public BrironexRibbonButton(string name, string text, string shortcutText, string toolTip) { } /*M*/
        public BrironexRibbonButton(string name, string text, string shortcutText, string toolTip, C1.Win.C1Ribbon.TextImageRelation relation, Image image) { } /*M*/
        public C1.Win.C1Ribbon.TextImageRelation TextImageRelation; /*M*/
        public Image LargeImage; /*M*/
        public Image SmallImage; /*M*/
        public event EventHandler Click; /*M*/
        public bool AllowSelection; /*M*/
        public Keys ShortcutKeys; /*M*/
        public bool Visible; /*M*/
        public bool Enabled; /*M*/
        public object Tag; /*M*/
    }
    public class BrironexRibbonGroup : C1.Win.C1Ribbon.RibbonGroup
    {
        public string Name; /*M*/
        public List<C1.Win.C1Ribbon.RibbonItem> Items; /*M*/
    }
    public class BrironexRibbonTab : C1.Win.C1Ribbon.RibbonTab
    {
        public string Name; /*M*/
        public string Text; /*M*/
        public bool Visible; /*M*/
        public List<C1.Win.C1Ribbon.RibbonGroup> Groups; /*M*/
    }
    public class BrironexTrueDbGridNew : Control, ISupportInitialize
    {
        public delegate void MyEventHandlerBeforeAddNew(object sender, CancelEventArgs e); /*M*/
        public delegate void MyEventHandlerOnRowColChange(object sender, C1.Win.C1TrueDBGrid.RowColChangeEventArgs e); /*M*/
        public delegate void MyEventHandlerOnBeforeColEdit(object sender, C1.Win.C1TrueDBGrid.BeforeColEditEventArgs e); /*M*/
        public event MyEventHandlerBeforeAddNew BeforeAddNew; /*M*/
        public event MyEventHandlerOnRowColChange RowColumnChange; /*M*/
        public event MyEventHandlerOnBeforeColEdit BeforeColumnEdit; /*M*/
        public event C1.Win.C1TrueDBGrid.CancelEventHandler BeforeDelete; /*M*/
        public event C1.Win.C1TrueDBGrid.ColEventHandler ButtonClick; /*M*/
        public event C1.Win.C1TrueDBGrid.ColResizeEventHandler ColResize; /*M*/
        public bool AllowAddNew; /*M*/
        public bool AllowDelete; /*M*/
        public bool AllowSort; /*M*/
        public bool AllowUpdate; /*M*/
        public bool AllowFilter; /*M*/
        public bool IsFilter; /*M*/
        public int CaptionHeight; /*M*/
        public C1.Win.C1TrueDBGrid.CellTipEnum CellTips; /*M*/
        public int CellTipsDelay; /*M*/
        public bool ExtendRightColumn; /*M*/
        public bool FetchRowStyles; /*M*/
        public bool FilterBar; /*M*/
        public string GroupByCaption; /*M*/
        public C1.Win.C1TrueDBGrid.PrintPreviewInfo PreviewInfo; /*M*/
        public int RowHeight; /*M*/
        public C1.Win.C1TrueDBGrid.TabActionEnum TabAction; /*M*/
        public bool WrapCellPointer; /*M*/
        public bool IsExtraFeature; /*M*/
        public bool IsUpdateBarcode; /*M*/
        public bool IsFormView; /*M*/
        public bool IsAutoComplete; /*M*/
        public bool ColumnFooters; /*M*/
        public bool EditActive; /*M*/
        public int Row; /*M*/
        public int RowCount; /*M*/
        public int RowIndex; /*M*/
        public int Bookmark; /*M*/
        public C1.Win.C1TrueDBGrid.SplitCollection Splits; /*M*/
        public List<C1.Win.C1TrueDBGrid.C1DataColumn> Columns; /*M*/
        public List<int> SelectedRows; /*M*/
        public ContextMenuStrip CTMSGrid; /*M*/
        public object this[int row] { get { throw null; } } /*M*/
        public bool ContainsColumn(string name) { throw null; } /*M*/
        public void UpdateData() { } /*M*/
        public void ClearFilter() { } /*M*/
        public void SetDataBinding(object dataSource, string dataMember, bool holdFields) { } /*M*/
        public void SetAutoCompleteFilter(object sender, EventArgs e, int i) { } /*M*/
        public void BeginInit() { } public void EndInit() { }
    }
    public class BrironexLabel : Label
    {
        public BrironexLabel() { } /*M*/
        public BrironexLabel(IContainer container) { } /*M*/
    }
    public class BrironexDateTimePicker : TextBox, ISupportInitialize
    {
        public DateTime Value; /*M*/
        public C1.Win.C1Input.DropDownCalendar Calendar; /*M*/
        public C1.Win.C1Input.FormatInfo DisplayFormat; /*M*/
        public bool EmptyAsNull; /*M*/
        public C1.Win.C1Input.FormatTypeEnum FormatType; /*M*/
        public Padding ImagePadding; /*M*/
        public C1.Win.C1Input.DropDownControlButtonFlags VisibleButtons; /*M*/
        public C1.Win.C1Input.VisualStyle VisualStyle; /*M*/
        public C1.Win.C1Input.VisualStyle VisualStyleBaseStyle; /*M*/
        public void BeginInit() { } public void EndInit() { }
    }
    public class BrironexTextBox : TextBox
    {
        public bool CapitalCase; /*M*/
        public int DecimalPlace; /*M*/
        public string Hint; /*M*/
        public Color HintColor; /*M*/
        public bool IsInteger; /*M*/
        public bool IsLongInteger; /*M*/
        public bool IsMandatory; /*M*/
        public bool IsNegative; /*M*/
        public bool IsNumeric; /*M*/
        public bool IsPercentage; /*M*/
        public bool OnlyAlpha; /*M*/
        public bool ProperCase; /*M*/
    }
    public class BrironexRichTextBox : RichTextBox { }
    public class BrironexGroupBox : GroupBox
    {
        public BrironexGroupBox(IContainer container) { } /*M*/
    }
    public class BrironexButton : Button
    {
        public BrironexButton(IContainer container) { } /*M*/
        public bool RoundBorder; /*M*/
    }
    public class BrironexFlexGrid : Control, ISupportInitialize
    {
        public bool AllowEditing; /*M*/
        public C1.Win.C1FlexGrid.AllowMergingEnum AllowMerging; /*M*/
        public C1.Win.C1FlexGrid.AllowResizingEnum AllowResizing; /*M*/
        public C1.Win.C1FlexGrid.AllowSortingEnum AllowSorting; /*M*/
        public string ColumnInfo; /*M*/
        public C1.Win.C1FlexGrid.KeyActionEnum KeyActionTab; /*M*/
        public C1.Win.C1FlexGrid.SelectionModeEnum SelectionMode; /*M*/
        public bool ShowCursor; /*M*/
        public string StyleInfo; /*M*/
        public C1.Win.C1FlexGrid.GridTree Tree; /*M*/
        public C1.Win.C1FlexGrid.CellStyleCollection Styles; /*M*/
        public void BindData(DataSet ds, string tableName) { } /*M*/
        public void BeginInit() { } public void EndInit() { }
    }
    public class BrironexComboBox : Control, ISupportInitialize
    {
        public delegate void MyEventHandlerOnValueChange(object sender, EventArgs e); /*M*/
        public event MyEventHandlerOnValueChange ValueChange; /*M*/
        public int SelectedIndex; /*M*/
        public object SelectedItem; /*M*/
        public object DataSource; /*M*/
        public bool AutoCompletion; /*M*/
        public bool AutoDropDown; /*M*/
        public string Caption; /*M*/
        public CharacterCasing CharacterCasing; /*M*/
        public bool CheckTextValidation; /*M*/
        public Color DeadAreaBackColor; /*M*/
        public C1.Win.C1List.ComboStyleEnum DropDownStyle; /*M*/
        public bool FormattingEnabled; /*M*/
        public List<Image> Images; /*M*/
        public bool IsAlias; /*M*/
        public bool IsInteger; /*M*/
        public bool IsNumeric; /*M*/
        public bool LimitToList; /*M*/
        public long MatchEntryTimeout; /*M*/
        public short MaxDropDownItems; /*M*/
        public int MaxLength; /*M*/
        public Cursor MouseCursor; /*M*/
        public Color RowSubDividerColor; /*M*/
        public bool SuperBack; /*M*/
        public string PropBag; /*M*/
        public void BeginInit() { } public void EndInit() { }
    }
    public class BrironexDateTextBox : TextBox { }
    public class BrironexCheckBox : CheckBox { }
    public class BrironexPanel : Panel { }
    public class BrironexTabControl : TabControl { }
    public class BrironexUserControl : UserControl { }
    public class BrironexDropDown : Control { }
}
