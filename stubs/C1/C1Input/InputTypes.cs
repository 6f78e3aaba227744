// Stands in for ComponentOne's C1Input helper types (C1.Win.C1Input): the drop-down calendar's settings, the
// display format and the enums, with the values used.
using System;
using System.Drawing;

namespace C1.Win.C1Input
{
    public enum VisualStyle
    {
        Office2007Black,
    }

    [Flags]
    public enum FormatInfoInheritFlags
    {
        CustomFormat = 1,
        NullText = 2,
        EmptyAsNull = 4,
        TrimStart = 8,
        TrimEnd = 16,
    }

    public enum FormatTypeEnum
    {
        CustomFormat,
    }

    [Flags]
    public enum DropDownControlButtonFlags
    {
        None = 0,
        DropDown = 1,
    }

    /// <summary>
    /// The calendar that drops down from a C1DateEdit; it is shown in Font.
    /// </summary>
    public class DropDownCalendar
    {
        public Font Font { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBaseStyle { get; set; }
    }

    public class FormatInfo
    {
        public FormatInfoInheritFlags Inherit { get; set; }
    }
}
