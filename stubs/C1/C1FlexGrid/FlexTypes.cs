// Stands in for ComponentOne's C1FlexGrid enums and GridTree (C1.Win.C1FlexGrid), with the values used.
namespace C1.Win.C1FlexGrid
{
    public enum AllowDraggingEnum
    {
        Columns,
    }

    public enum AllowMergingEnum
    {
        Nodes,
    }

    public enum AllowResizingEnum
    {
        Both,
    }

    public enum AllowSortingEnum
    {
        None,
    }

    public enum KeyActionEnum
    {
        MoveAcrossOut,
    }

    public enum SelectionModeEnum
    {
        Cell,
    }

    /// <summary>
    /// The grid shows no outline tree; Column is only kept.
    /// </summary>
    public class GridTree
    {
        public int Column { get; set; }
    }
}
