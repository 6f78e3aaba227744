using System.Data;

namespace BaseForms
{
    /// <summary>A filter dialog of one list (customers, vendors or accounts): strFilterParty holds the ticked ids after OK.</summary>
    public class frmFilterParty : frmFilterBase
    {
        protected frmFilterParty(string caption, DataTable dt) : base(caption + " Filter")
        {
            AddList(caption, dt);
        }

        public string strFilterParty
        {
            get { return Filter(0); }
        }
    }
}
