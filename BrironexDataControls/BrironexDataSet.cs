using System.Data;

namespace BrironexDataControls
{
    /// <summary>
    /// The data set the master forms and the services exchange; typed data sets derive from it.
    /// </summary>
    public class BrironexDataSet : DataSet
    {
    }
}
