// Stand-in for the ERP's application server (its web services), run in-process on MariaDB.
namespace wsTrekkerWinServices
{
    /// <summary>
    /// Base of the services handed to the shared dialogs (e.g. the user-defined fields popup).
    /// </summary>
    public class wsBase
    {
    }
}
