namespace SwilControls
{
    /// <summary>The analysis page of the analysis windows: a pivot page with its grid and chart tabs.</summary>
    public class SwilOLAPPage : C1.Win.C1FlexPivot.C1FlexPivotPage
    {
    }
}
