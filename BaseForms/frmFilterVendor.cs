using wsTrekkerWinServices;

namespace BaseForms
{
    /// <summary>Ticks vendors for a query's filter.</summary>
    public class frmFilterVendor : frmFilterParty
    {
        public frmFilterVendor() : base("Vendor", new wsGeneralService().wsGetPartyList("V"))
        {
        }
    }
}
