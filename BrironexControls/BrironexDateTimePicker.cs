/*
 * Derives from C1DateEdit without adding or changing any member.
 */
using C1.Win.C1Input;

namespace BrironexControls
{
    public class BrironexDateTimePicker : C1DateEdit
    {
    }
}
