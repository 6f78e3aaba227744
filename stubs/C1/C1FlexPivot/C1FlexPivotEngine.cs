// Stands in for ComponentOne's C1FlexPivotEngine and PivotFieldCollection (C1.Win.C1FlexPivot). No pivot is
// computed, so the value-field limit is only kept.
namespace C1.Win.C1FlexPivot
{
    public class C1FlexPivotEngine
    {
        public C1FlexPivotEngine()
        {
            ValueFields = new PivotFieldCollection();
        }

        public PivotFieldCollection ValueFields { get; private set; }
    }

    public class PivotFieldCollection
    {
        public int MaxItems { get; set; }
    }
}
