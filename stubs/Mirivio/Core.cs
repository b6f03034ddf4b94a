// Stand-in for the Mirivio ERP host's core module (Mirivio.Core): XML schemas, dictionaries,
// contact data and the e-invoice enums. The XML export (DefXmlNag.ProcessExport) is the host's
// and is not rebuilt: the stand-in writes the source document as one XML element.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Mirivio.Business;
using Mirivio.Handel;

namespace Mirivio.Core
{
    public enum EFaktura { Brak, Elektroniczna }

    public enum RodzajKontaKIR { Testowe = 0, Produkcyjne = 1 }

    public enum SelektorDefXml { DokHandlowy, GM24 }

    public enum RodzajOperacji { PrzetwarzanieImportu }

    public interface ISignable
    {
        bool Signed { get; set; }
        string Numer { get; }
    }

    public class CoreModule : HostModule<CoreModule>
    {
        public CoreModule(Session session) : base(session) { }

        public DefsXmlNag DefsXmlNag => Tabela<DefsXmlNag>("DefsXmlNag");
        public Slowniki Slowniki => Tabela<Slowniki>("Slowniki");
        public DaneKnt DaneKnt => Tabela<DaneKnt>("DaneKontaktowe");
        public RodzajeKontaktow RodzajeKontaktow => Tabela<RodzajeKontaktow>("RodzajeKontaktow");
        public CeleKontaktow CeleKontaktow => Tabela<CeleKontaktow>("CeleKontaktow");
        public BusinessModule Business => BusinessModule.GetInstance(Session);
    }

    public static class StaticsCoreModule
    {
        public static CoreModule GetCore(this Session session) => CoreModule.GetInstance(session);
    }

    public class DefXmlElem
    {
        internal DefXmlElem() { }
    }

    public class PropertyCalculator
    {
        readonly DefXmlNag nag;
        internal PropertyCalculator(DefXmlNag nag) { this.nag = nag; }

        public void AddToDict(string name, object value)
        {
            lock (nag.Parametry) nag.Parametry[name] = value;
        }
    }

    public class ImportExportInfo
    {
        public string FileName { get; set; }
        public bool AddInfo { get; set; }
        public bool FileAlwaysLocal { get; set; }
        public Row SourceRow { get; set; }
        public bool ReadFile { get; set; }
    }

    public class ImportExportXml
    {
        public RodzajOperacji Rodzaj { get; set; }
        public string Xml { get; set; }
    }

    public class DefXmlNag : GuidedRow
    {
        public static readonly Guid GM24Guid = new Guid("00000000-0001-0035-0008-000000000000");

        internal readonly Dictionary<string, object> Parametry = new Dictionary<string, object>();

        public string Nazwa { get; set; }
        public SelektorDefXml Selektor { get; set; }
        public string TableName { get; set; }
        public bool Blokada { get; set; }
        public DefXmlElem DefXmlElemRoot => new DefXmlElem();

        public PropertyCalculator GetPropertyCalculator(DefXmlElem elem, object parent) => new PropertyCalculator(this);

        /// <summary>Writes the source document with its ID as Identyfikator, number, date, the contractor's NIP and
        /// each EXTERNAL_PARAM_* value; a value that names a file goes in as its bytes in base64.</summary>
        public void ProcessExport(ImportExportInfo info)
        {
            var dokument = (DokumentHandlowy)info.SourceRow;
            var xml = new XElement("Dokument",
                new XElement("Identyfikator", dokument.ID),
                new XElement("Numer", dokument.Numer.NumerPelny),
                new XElement("Data", dokument.Data.ToString()),
                new XElement("NIP", dokument.Kontrahent?.EuVAT));
            lock (Parametry)
                foreach (var parametr in Parametry.Where(p => p.Key.StartsWith("EXTERNAL_PARAM_")))
                    xml.Add(new XElement(parametr.Key.Substring("EXTERNAL_PARAM_".Length),
                        parametr.Value is string plik && File.Exists(plik) ? Convert.ToBase64String(File.ReadAllBytes(plik)) : parametr.Value));
            xml.Save(info.FileName);
        }

        public override string ToString() => Nazwa;
    }

    public class DefXmlNagGM24 : DefXmlNag
    {
        public DefXmlNagGM24()
        {
            Selektor = SelektorDefXml.GM24;
            TableName = "DokHandlowe";
        }
    }

    public class DefsXmlNag : GuidedTable<DefXmlNag>
    {
        public Indexer<SelektorDefXml, SubTable<DefXmlNag>> WgSelektor =>
            new Indexer<SelektorDefXml, SubTable<DefXmlNag>>(selektor => Where(d => d.Selektor == selektor));

        public Indexer<FieldCondition, SubTable<DefXmlNag>> WgNazwa =>
            new Indexer<FieldCondition, SubTable<DefXmlNag>>(condition => new SubTable<DefXmlNag>(() =>
                Where(condition.IsTrue).Cast<DefXmlNag>().OrderBy(d => d.Nazwa)));
    }

    public class ElementSlownika : GuidedRow
    {
        public string Kategoria { get; set; }
        public string Nazwa { get; set; }
        public override string ToString() => Nazwa;
    }

    public class Slowniki : GuidedTable<ElementSlownika>
    {
        public Indexer<string, string, ElementSlownika> WgKategoria =>
            new Indexer<string, string, ElementSlownika>((kategoria, nazwa) => Where(e => e.Kategoria == kategoria && e.Nazwa == nazwa).GetNext());
    }

    public class RodzajKontaktu : GuidedRow { }

    public class RodzajeKontaktow : GuidedTable<RodzajKontaktu>
    {
        public static readonly Guid AdresEmail = new Guid("00000000-0001-0001-0001-000000000001");
    }

    public class DaneKontaktowe : GuidedRow
    {
        public IRow Host { get; set; }
        public RodzajKontaktu Rodzaj { get; set; }
        public string Kontakt { get; set; }

        public SubTable<CelKontaktu> CeleKontaktu =>
            new SubTable<CelKontaktu>(() => CoreModule.GetInstance(this).CeleKontaktow.Cast<CelKontaktu>().Where(c => c.DaneKontaktowe == this));

        public override string ToString() => Kontakt;
    }

    public class DaneKnt : GuidedTable<DaneKontaktowe>
    {
        public Indexer<IRow, RodzajKontaktu, SubTable<DaneKontaktowe>> WgHost =>
            new Indexer<IRow, RodzajKontaktu, SubTable<DaneKontaktowe>>((host, rodzaj) => Where(d => d.Host == host && d.Rodzaj == rodzaj));
    }

    public class CelKontaktu : GuidedRow
    {
        public DaneKontaktowe DaneKontaktowe { get; set; }
        public ElementSlownika Cel { get; set; }
    }

    public class CeleKontaktow : GuidedTable<CelKontaktu> { }

    public static class EuVat
    {
        /// <summary>Splits a VAT number into its country prefix (two letters, or empty) and the number.</summary>
        public static void Split(string euVat, out string symbolKraju, out string numer)
        {
            euVat = (euVat ?? "").Trim();
            if (euVat.Length >= 2 && char.IsLetter(euVat[0]) && char.IsLetter(euVat[1]))
            {
                symbolKraju = euVat.Substring(0, 2).ToUpperInvariant();
                numer = euVat.Substring(2);
            }
            else
            {
                symbolKraju = "";
                numer = euVat;
            }
        }
    }
}
