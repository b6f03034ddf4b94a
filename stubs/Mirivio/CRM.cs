// Stand-in for the Mirivio ERP host's CRM module (Mirivio.CRM): contractors and the archive
// service that the host calls when a contractor's e-invoice consent changes.
using Mirivio.Business;
using Mirivio.Core;
using Mirivio.Types;

namespace Mirivio.CRM
{
    public class CRMModule : HostModule<CRMModule>
    {
        public CRMModule(Session session) : base(session) { }

        public Kontrahenci Kontrahenci => Tabela<Kontrahenci>(Kontrahenci.Nazwa);
    }

    public class Kontrahenci : GuidedTable<Kontrahent>
    {
        internal const string Nazwa = "Kontrahenci";

        public Indexer<string, SubTable<Kontrahent>> WgEuVAT =>
            new Indexer<string, SubTable<Kontrahent>>(euVat => Where(k => k.EuVAT == euVat));
    }

    public class Kontrahent : GuidedRow
    {
        public string Kod { get; set; }
        public string Nazwa { get; set; }
        public string EuVAT { get; set; }
        public EFaktura EFaktura { get; set; }
        public FromTo EFakturaOkres { get; set; }
        public override string ToString() => Kod;
    }

    public class KontrahentArchiwumArgs
    {
        internal KontrahentArchiwumArgs(Kontrahent kontrahent) { Kontrahent = kontrahent; }
        public Kontrahent Kontrahent { get; }
    }

    public interface IKontrahentArchiwumService
    {
        void EFakturaZmiana(KontrahentArchiwumArgs args);
    }
}
