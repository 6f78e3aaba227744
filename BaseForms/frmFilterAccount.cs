using wsTrekkerWinServices;

namespace BaseForms
{
    /// <summary>Ticks accounts for a query's filter.</summary>
    public class frmFilterAccount : frmFilterParty
    {
        public frmFilterAccount() : base("Account", new wsGeneralService().wsGetAccountList())
        {
        }
    }
}
