using wsTrekkerWinServices;

namespace BaseForms
{
    /// <summary>
    /// Ticks products and locations for a query's filter: strFilterProduct and strFilterLocationIDs
    /// hold their ids after OK.
    /// </summary>
    public class frmFilterProduct : frmFilterBase
    {
        public frmFilterProduct() : base("Product Filter")
        {
            wsGeneralService objwsGeneral = new wsGeneralService();
            AddList("Product", objwsGeneral.wsGetProductList());
            AddList("Location", objwsGeneral.wsGetLocationList());
        }

        public string strFilterProduct
        {
            get { return Filter(0); }
        }

        public string strFilterLocationIDs
        {
            get { return Filter(1); }
        }
    }
}
