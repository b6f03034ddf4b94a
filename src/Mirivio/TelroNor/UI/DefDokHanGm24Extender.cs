/*
 * Extends a trade document definition with its GM24 record, found through the TelroNor module for
 * the definition in context, and decides which print-pattern controls show. IsVisible turns a
 * failed licence check into false. Each pattern flag compares the record's print kind, and the
 * label needs old report mode plus either flag.
 */
using Mirivio.Business;
using Mirivio.Core;
using Mirivio.Handel;

namespace Mirivio.TelroNor.UI {
#pragma warning disable 1591

    public class DefDokHanGm24Extender
    {
        [Context]
        public Session Session { get; set; }
        [Context]
        public DefDokHandlowego Definicja { get; set; }

        public Gm24DefDokHan DefDokHanGm24
        {
            get
            {
                // Runs the lookup again on every read, so each flag property repeats it.
                return TelroNorModule.GetInstance(Session).Gm24DefsDokHan.GetGm24DefDokHan(Definicja);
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
                result = false;
            }
            return result;
        }

        public bool IsVisibleCechaWzorzec { 
            get
            {
                return DefDokHanGm24.RodzajWydruku == RodzajWydruku.WgCechy;
            }
        }

        public bool IsVisibleWlasnyWzorzec
        {
            get
            {
                return DefDokHanGm24.RodzajWydruku == RodzajWydruku.Własny;
            }
        }

        public bool IsVisibleLabel
        {
            get
            {
                return Session.GetCore().Business.Config.ReportsSetting.OldMode && (IsVisibleCechaWzorzec || IsVisibleWlasnyWzorzec);
            }
        }
    }
}
