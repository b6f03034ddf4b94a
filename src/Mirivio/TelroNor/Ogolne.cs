/*
 * Gives typed access to the general TelroNor configuration. The base leaf stores enums as raw ints
 * and one flag in inverted form; this class converts them and adds the rules that link settings
 * together. It also maps a trade document to the identifier sent to the service, and maps that
 * identifier back to a document. Both directions are driven by RodzajIdentyfikatoraDokumentu, so
 * identifiers round-trip only while that setting stays unchanged.
 */
using System;
using System.Collections.Generic;
using Mirivio.Business;
using Mirivio.Config;
using Mirivio.Types;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Mirivio.Tools;


namespace Mirivio.TelroNor
{
    public class Ogolne : TelroNorModule.ConfigNode.OgólneLeaf
    {
        public Ogolne(CfgNode node) : base(node)
        { }

        public new Core.RodzajKontaKIR Konto
        {
            get
            {
                // Stored as an int. The cast does not check that the value is a defined member of
                // the enum.
                return (Core.RodzajKontaKIR)base.Konto;
            }
            set
            {
                base.Konto = (int)value;
            }
        }

        public new RodzajIdentyfikatoraDokumentu RodzajIdentyfikatoraDokumentu
        {
            get
            {
                return (RodzajIdentyfikatoraDokumentu)base.RodzajIdentyfikatoraDokumentu;
            }
            set
            {
                base.RodzajIdentyfikatoraDokumentu = (int)value;
            }
        }

        public new ArchiwizacjaDokumentow ArchiwizacjaDokumentow
        {
            get
            {
                return (ArchiwizacjaDokumentow)base.ArchiwizacjaDokumentow;
            }
            set
            {
                base.ArchiwizacjaDokumentow = (int)value;
                // Any mode other than PoZaimportowaniu clears the foreign-document feature name,
                // which can be edited only in that mode, as
                // IsReadOnlyCechaIdentyfikatoraDokumentuObcego shows.
                if (ArchiwizacjaDokumentow != ArchiwizacjaDokumentow.PoZaimportowaniu)
                    CechaIdentyfikatoraDokumentuObcego = string.Empty;
            }
        }

        public new PodpisywanieDokumentow PodpisywanieDokumentow
        {
            get
            {
                return (PodpisywanieDokumentow)base.PodpisywanieDokumentow;
            }
            set
            {
                base.PodpisywanieDokumentow = (int)value;
            }
        }

        public bool WymaganiePinu
        {
            get
            {
                // The stored flag has the opposite meaning. For example, a stored true reads back
                // as false here.
                return !base.WymaganiePinu;
            }
            set
            {
                base.WymaganiePinu = !value;
            }
        }

        [ControlEdit((ControlEditKind)12)]
        public new string CechaIdentyfikatoraDokumentuObcego
        {
            get
            {
                return base.CechaIdentyfikatoraDokumentuObcego;
            }
            set
            {
                base.CechaIdentyfikatoraDokumentuObcego = value;
            }
        }

        public bool IsReadOnlyCechaIdentyfikatoraDokumentuObcego()
        {
            return ArchiwizacjaDokumentow != ArchiwizacjaDokumentow.PoZaimportowaniu;
        }

        public IEnumerable<string> GetListCechaIdentyfikatoraDokumentuObcego()
        {
            // The empty first entry lets the user choose no feature. Only string-typed features of
            // trade documents are added after it.
            List<string> result = new List<string>() { "" };
            foreach (FeatureDefinition cecha in Handel.HandelModule.GetInstance(Session).DokHandlowe.FeatureDefinitions)
                if (cecha.FeatureType == typeof(string))
                    result.Add(cecha.Name);
            return result;
        }

        public string IdentyfikatorDokumentu(Handel.DokumentHandlowy Dokument)
        {
            // For example, a document with ID 57 gives "57" for the Id kind, which is also the
            // default for any undefined value. Guid gives the Guid text and Numer gives
            // NumerPelny.
            switch (RodzajIdentyfikatoraDokumentu)
            {
                case TelroNor.RodzajIdentyfikatoraDokumentu.Guid:
                    return Dokument.Guid.ToString();
                case TelroNor.RodzajIdentyfikatoraDokumentu.Numer:
                    return Dokument.Numer.NumerPelny;
                case TelroNor.RodzajIdentyfikatoraDokumentu.Id:
                default:
                    return Dokument.ID.ToString();
            }
        }

        public bool MoznaArchiwizowacPobranePrzyZatwierdzaniu
        {
            // The two archive flags compare against different values, so at most one of them is
            // true at a time.
            get { return ArchiwizacjaDokumentow == TelroNor.ArchiwizacjaDokumentow.PoZaimportowaniu; }
        }

        public bool MoznaArchiwizowacPobranePrzyPobraniu
        {
            get { return ArchiwizacjaDokumentow == TelroNor.ArchiwizacjaDokumentow.PoPobraniu; }
        }

        public ZachowacPliki ZachowacPliki
        {
            get { return (ZachowacPliki)base.ZachowacPliki; }
            set { base.ZachowacPliki = (int)value; }
        }

        public Handel.DokumentHandlowy DokumentWgIdentyfikatora(Handel.HandelModule Handel, string IdentyfikatorDokumentu)
        {
            Mirivio.Handel.DokumentHandlowy result = null;
            try
            {
                // Reverses IdentyfikatorDokumentu. A malformed Guid throws and is caught, and a
                // non-numeric Id fails TryParse; both give null. Unlike the forward mapping, an
                // undefined identifier kind also gives null.
                switch (RodzajIdentyfikatoraDokumentu)
                {
                    case RodzajIdentyfikatoraDokumentu.Guid:
                        Guid guid = new Guid(IdentyfikatorDokumentu);
                        result = Handel.DokHandlowe[guid];
                        break;
                    case RodzajIdentyfikatoraDokumentu.Numer:
                        result = Handel.DokHandlowe.NumerWgNumeruDokumentu[IdentyfikatorDokumentu];
                        break;
                    case RodzajIdentyfikatoraDokumentu.Id:
                        int id;
                        if (Int32.TryParse(IdentyfikatorDokumentu, out id))
                            result = Handel.DokHandlowe[id];
                        break;
                }
            }
            catch { }
            return result;
        }

    }
}
