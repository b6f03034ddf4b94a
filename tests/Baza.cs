using System.Linq;
using Mirivio.Business;
using Mirivio.Business.App;
using Mirivio.Core;
using Mirivio.CRM;
using Mirivio.Handel;
using Mirivio.Types;

namespace Mirivio.TelroNor.Tests
{
    /// <summary>A new stand-in database with a session over it, and the rows the tests add.</summary>
    class Baza
    {
        public Baza()
        {
            Login = new Login();
            Session = Login.CreateSession(false, false);
        }

        public Login Login { get; }
        public Session Session { get; }
        public TelroNorModule Module => TelroNorModule.GetInstance(Session);
        public Ogolne Ogolne => Module.Config.Ogólne;

        /// <summary>
        /// Single throws when no definition, or more than one, has the symbol, so a wrong symbol in
        /// a test fails here rather than later.
        /// </summary>
        public DefDokHandlowego Definicja(string symbol) =>
            HandelModule.GetInstance(Session).DefDokHandlowych.WgSymbolu.Cast<DefDokHandlowego>().Single(d => d.Symbol == symbol);

        public Kontrahent Kontrahent(string kod, string euVat, EFaktura eFaktura = EFaktura.Brak, FromTo okres = default)
        {
            // The code also serves as the name. With the default okres both ends are Date.Empty,
            // so the contractor has no consent period.
            var kontrahent = new Kontrahent { Kod = kod, Nazwa = kod, EuVAT = euVat, EFaktura = eFaktura, EFakturaOkres = okres };
            CRMModule.GetInstance(Session).Kontrahenci.AddRow(kontrahent);
            return kontrahent;
        }

        public DokumentHandlowy Dokument(string symbol, string numer, Kontrahent kontrahent, Date data, bool korekta = false)
        {
            var dokument = new DokumentHandlowy { Definicja = Definicja(symbol), Kontrahent = kontrahent, Data = data, Korekta = korekta };
            // The full number is set on the document's own Numer object, which the property
            // exposes read-only.
            dokument.Numer.NumerPelny = numer;
            HandelModule.GetInstance(Session).DokHandlowe.AddRow(dokument);
            return dokument;
        }
    }
}
