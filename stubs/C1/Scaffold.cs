// SCAFFOLD: declarations only, to be replaced by the real classes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Sizer
{
    public class C1SizerLight : Component, ISupportInitialize                     
    {
        public void SetAutoResize(Form form, bool autoResize) { } /*M*/
        public bool ResizeFonts; /*M*/
        public void BeginInit() { } public void EndInit() { }
    }
}

namespace C1.Win.C1Ribbon
{
    public class RibbonItem : Component { }
    public class RibbonButton : RibbonItem { }
    public class RibbonGroup : Component { }
    public class RibbonTab : Component { }

    public class C1Ribbon : Control, ISupportInitialize                    
    {
        public bool Minimized; /*M*/
        public List<RibbonItem> QatItemsHolder; /*M*/
        public List<RibbonTab> Tabs; /*M*/
        public void BeginInit() { } public void EndInit() { }
    }
}

namespace C1.Win.C1TrueDBGrid
{
    public class Split                                                       
    {
        public C1DisplayColumnCollection DisplayColumns; /*M*/
    }
}

namespace C1.Win.C1TrueDBGrid
{
    public class SplitCollection                                             
    {
        public Split this[int index] { get { throw null; } } /*M*/
    }
}

namespace C1.Win.C1TrueDBGrid
{
    public class C1DisplayColumnCollection                                     
    {
        public C1DisplayColumn this[string name] { get { throw null; } } /*M*/
    }
}

namespace C1.Win.C1TrueDBGrid
{
    public class C1DisplayColumn                                               
    {
        public bool Frozen; /*M*/
        public bool ButtonAlways; /*M*/
        public bool ButtonText; /*M*/
        public bool Locked; /*M*/
        public bool Visible; /*M*/
        public C1.Win.C1TrueDBGrid.C1DataColumn DataColumn; /*M*/
    }
}

namespace C1.Win.C1TrueDBGrid
{
    public class PrintPreviewInfo                                                 
    {
        public Point Location; /*M*/
        public Size Size; /*M*/
        public double ZoomFactor; /*M*/
    }
}

namespace C1.Win.C1FlexGrid
{
    public class CellStyleCollection                                                  
    {
        public CellStyle EmptyArea; /*M*/
        public CellStyle Fixed; /*M*/
        public CellStyle SelectedColumnHeader; /*M*/
        public CellStyle Footer; /*M*/
    }
}

namespace C1.Win.C1FlexGrid
{
    public class CellStyle                                                   
    {
        public Color BackColor; /*M*/
        public Color ForeColor; /*M*/
    }
}

namespace C1.Win.C1FlexGrid
{
    public class GridTree                                                        
    {
        public int Column; /*M*/
    }
}

namespace C1.Win.C1Input
{
    public class DropDownCalendar                                                    
    {
        public Font Font; /*M*/
        public C1.Win.C1Input.VisualStyle VisualStyle; /*M*/
        public C1.Win.C1Input.VisualStyle VisualStyleBaseStyle; /*M*/
    }
}

namespace C1.Win.C1Input
{
    public class FormatInfo                                               
    {
        public C1.Win.C1Input.FormatInfoInheritFlags Inherit; /*M*/
    }
}

namespace C1.Win.C1FlexPivot
{
    public class C1FlexPivotEngine                                                     
    {
        public PivotFieldCollection ValueFields; /*M*/
    }
}

namespace C1.Win.C1FlexPivot
{
    public class PivotFieldCollection                                                
    {
        public int MaxItems; /*M*/
    }
}

namespace C1.Win.C1FlexPivot
{
    public class C1FlexPivotGrid                                                       
    {
        public C1.Win.C1FlexGrid.AllowDraggingEnum AllowDragging; /*M*/
        public bool AllowSorting; /*M*/
    }
}

namespace C1.Win.C1Ribbon
{
    public enum TextImageRelation
    {
        ImageAboveText, /*M*/
        ImageBeforeText, /*M*/
    }
}

namespace C1.Win.C1TrueDBGrid
{
    public enum CellTipEnum
    {
        Floating, /*M*/
    }
    public enum TabActionEnum
    {
        GridNavigation, /*M*/
    }
    public class CancelEventArgs : EventArgs { }
    public delegate void CancelEventHandler(object sender, CancelEventArgs e); /*M*/
    public class ColEventArgs : EventArgs
    {
        public C1.Win.C1TrueDBGrid.C1DisplayColumn Column; /*M*/
    }
    public delegate void ColEventHandler(object sender, ColEventArgs e); /*M*/
    public class BeforeColEditEventArgs : EventArgs
    {
        public bool Cancel; /*M*/
    }
    public class ColResizeEventArgs : EventArgs
    {
        public bool Cancel; /*M*/
    }
    public delegate void ColResizeEventHandler(object sender, ColResizeEventArgs e); /*M*/
    public class RowColChangeEventArgs : EventArgs
    {
        public int LastRow; /*M*/
        public int LastCol; /*M*/
    }
    public class C1DataColumn
    {
        public string DataField; /*M*/
        public string Caption; /*M*/
    }
}

namespace C1.Win.C1FlexGrid
{
    public enum AllowDraggingEnum
    {
        Columns, /*M*/
    }
    public enum AllowMergingEnum
    {
        Nodes, /*M*/
    }
    public enum AllowResizingEnum
    {
        Both, /*M*/
    }
    public enum AllowSortingEnum
    {
        None, /*M*/
    }
    public enum KeyActionEnum
    {
        MoveAcrossOut, /*M*/
    }
    public enum SelectionModeEnum
    {
        Cell, /*M*/
    }
}

namespace C1.Win.C1Input
{
    public enum VisualStyle
    {
        Office2007Black, /*M*/
    }
    [Flags]
    public enum FormatInfoInheritFlags
    {
        CustomFormat = 1, /*M*/
        NullText = 2, /*M*/
        EmptyAsNull = 4, /*M*/
        TrimStart = 8, /*M*/
        TrimEnd = 16, /*M*/
    }
    public enum FormatTypeEnum
    {
        CustomFormat, /*M*/
    }
    public enum DropDownControlButtonFlags
    {
        DropDown, /*M*/
    }
}

namespace C1.Win.C1List
{
    public enum ComboStyleEnum
    {
        DropdownCombo, /*M*/
    }
}

namespace C1.Win.C1Sizer
{ }

namespace C1.Win.C1FlexPivot
{ }
