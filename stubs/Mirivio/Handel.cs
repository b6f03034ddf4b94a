// Stand-in for the Mirivio ERP host's trade module (Mirivio.Handel): trade documents, their
// definitions, e-document info, and the service that the host calls when a document's state changes.
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivio.Business;
using Mirivio.Core;
using Mirivio.CRM;
using Mirivio.Magazyny;
using Mirivio.Types;

namespace Mirivio.Handel
{
    public enum KierunekPlatnosci { Należność }

    public enum StanDokumentuHandlowego { Bufor, Zatwierdzony }

    public enum EDokumentStatus
    {
        Niewysłane,
        BrakInformacji,
        WyslanoWeWlasnymZakresie,
        OdebranoWeWlasnymZakresie,
        WyslanoWZakresieKontrahenta,
        OdebranoWZakresieKontrahenta,
        Zaakceptowany
    }

    public enum EDokumentRodzaj { Faktura, Fiskal }

    public enum EDokumentArchiwum { ToDo, Przechowywany }

    public class HandelModule : HostModule<HandelModule>
    {
        public HandelModule(Session session) : base(session) { }

        public DokHandlowe DokHandlowe => Tabela<DokHandlowe>("DokHandlowe");
        public DefDokHandlowych DefDokHandlowych => Tabela<DefDokHandlowych>("DefDokHandlowych");
    }

    public class DefDokHandlowego : GuidedRow
    {
        public string Symbol { get; set; }
        public KierunekPlatnosci KierunekPlatnosci { get; set; }
        public bool PlanSplat { get; set; }
        public KierunekMagazynu KierunekMagazynu { get; set; }
        public TypPartii TypPartiiMagazynowej { get; set; }
        public bool DuplikatWartosci { get; set; }
        public override string ToString() => Symbol;
    }

    public class DefDokHandlowych : GuidedTable<DefDokHandlowego>
    {
        public SubTable<DefDokHandlowego> WgSymbolu =>
            new SubTable<DefDokHandlowego>(() => Snapshot().Cast<DefDokHandlowego>().OrderBy(d => d.Symbol, StringComparer.Ordinal));
    }

    public interface IDokumentHandlowy { }

    public class NumerDokumentu
    {
        public string NumerPelny { get; set; }
        public override string ToString() => NumerPelny;
    }

    public class DokumentObcy
    {
        public string Numer { get; set; }
    }

    public class EDokumentInfo
    {
        public bool Podpisany { get; set; }
        public EDokumentStatus Status { get; set; }
        public Date StatusData { get; set; }
        public EDokumentRodzaj Rodzaj { get; set; }
        public EDokumentArchiwum Archiwum { get; set; }
    }

    public class Features
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object this[string name]
        {
            get { lock (values) return values.TryGetValue(name, out var value) ? value : null; }
            set { lock (values) values[name] = value; }
        }

        public object this[FeatureDefinition definition]
        {
            get => this[definition.Name];
            set => this[definition.Name] = value;
        }
    }

    public class DokumentHandlowy : GuidedRow, IDokumentHandlowy, ISignable
    {
        StanDokumentuHandlowego stan;

        public NumerDokumentu Numer { get; } = new NumerDokumentu();
        public DefDokHandlowego Definicja { get; set; }
        public Kontrahent Kontrahent { get; set; }
        public Magazyn Magazyn { get; set; }
        public Date Data { get; set; }
        public bool Korekta { get; set; }
        public EDokumentInfo EDokumentInfo { get; } = new EDokumentInfo();
        public Features Features { get; } = new Features();
        public ImportExportXml ImportExportXml { get; set; }
        public DokumentObcy Obcy { get; } = new DokumentObcy();
        public bool Zatwierdzony => Stan == StanDokumentuHandlowego.Zatwierdzony;

        /// <summary>A change of state goes to the registered services before and after it is made.</summary>
        public StanDokumentuHandlowego Stan
        {
            get => stan;
            set
            {
                var services = Session?.Login.Services<IZmianaDokumentuHandlowego>().ToList() ?? new List<IZmianaDokumentuHandlowego>();
                foreach (var service in services)
                    service.ZmianaStanu(new ZmianaStanuDokumentuHandlowegoArgs(this, value, true));
                stan = value;
                foreach (var service in services)
                    service.ZmianaStanu(new ZmianaStanuDokumentuHandlowegoArgs(this, value, false));
            }
        }

        bool ISignable.Signed
        {
            get => EDokumentInfo.Podpisany;
            set => EDokumentInfo.Podpisany = value;
        }

        string ISignable.Numer => Numer.NumerPelny;

        public override string ToString() => Numer.NumerPelny;
    }

    public class DokHandlowe : GuidedTable<DokumentHandlowy>
    {
        public new DokumentHandlowy this[int id] => (DokumentHandlowy)base[id];

        public Indexer<string, DokumentHandlowy> NumerWgNumeruDokumentu =>
            new Indexer<string, DokumentHandlowy>(numer => Where(d => d.Numer.NumerPelny == numer).GetNext());

        public IEnumerable<FeatureDefinition> FeatureDefinitions =>
            BusinessModule.GetInstance(Session).FeatureDefs.ByName["DokHandlowe"].Cast<FeatureDefinition>();
    }

    public class ZmianaStanuDokumentuHandlowegoArgs
    {
        internal ZmianaStanuDokumentuHandlowegoArgs(DokumentHandlowy dokument, StanDokumentuHandlowego nowyStan, bool przedZmiana)
        {
            Dokument = dokument;
            NowyStan = nowyStan;
            PrzedZmianą = przedZmiana;
        }

        public DokumentHandlowy Dokument { get; }
        public StanDokumentuHandlowego NowyStan { get; }
        public bool PrzedZmianą { get; }
    }

    public class ZmianaDokumentuHandlowegoArgs { }

    public class ZmianaPozycjiDokumentuArgs { }

    public class WyliczenieCenyPozycjiDokumentuArgs { }

    public interface IZmianaDokumentuHandlowego
    {
        void ZmianaStanu(ZmianaStanuDokumentuHandlowegoArgs args);
    }

    public class ParametryWydrukuDokumentu : ContextBase
    {
        public ParametryWydrukuDokumentu(Context context) : base(context) { }
        public int IloscKopii { get; set; }
        public bool Duplikat { get; set; }
        public bool Oryginał { get; set; }
    }
}
