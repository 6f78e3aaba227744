using wsTrekkerWinServices;

namespace BaseForms
{
    /// <summary>Ticks customers for a query's filter.</summary>
    public class frmFilterCustomer : frmFilterParty
    {
        public frmFilterCustomer() : base("Customer", new wsGeneralService().wsGetPartyList("C"))
        {
        }
    }
}
