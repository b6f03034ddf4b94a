/*
 * Extends a contractor with its GM24 record, fetched through the TelroNor module for the
 * contractor in context on each read, and shows only when the licence check passes.
 */
using Mirivio.Business;
using Mirivio.CRM;
#pragma warning disable 1591

namespace Mirivio.TelroNor.UI {


    public class KontrahentGm24Extender
    {
        [Context]
        public Session Session { get; set; }

        [Context]
        public Kontrahent Kontrahent { get; set; }

        public Gm24Kontrahent KontrahentGm24
        {
            get
            {
                return TelroNorModule.GetInstance(Session).Gm24Kontrahenci.GetGm24Kontrahent(Kontrahent);
            }
        }

        public bool IsVisible()
        {
            bool result = true;
            try
            {
                Tools.CheckLicence(Session);
            }
            catch 
            {
                // Any exception from the check, whatever its type, hides the extender.
                result = false;
            }
            return result;
        }
    }
}
