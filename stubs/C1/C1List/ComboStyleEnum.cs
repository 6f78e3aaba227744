// Stands in for ComponentOne's ComboStyleEnum (C1.Win.C1List), with the value used.
namespace C1.Win.C1List
{
    public enum ComboStyleEnum
    {
        DropdownCombo,
    }
}
