// Stands in for ComponentOne's TextImageRelation (C1.Win.C1Ribbon), with the values used.
namespace C1.Win.C1Ribbon
{
    public enum TextImageRelation
    {
        ImageAboveText,
        ImageBeforeText,
    }
}
