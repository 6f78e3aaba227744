/*
 * Derives from RibbonGroup without adding or changing any member.
 */
using C1.Win.C1Ribbon;

namespace BrironexControls
{
    public class BrironexRibbonGroup : RibbonGroup
    {
    }
}
