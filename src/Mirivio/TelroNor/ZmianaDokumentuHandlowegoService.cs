/*
 * Reacts to trade documents reaching the Zatwierdzony state. For a document imported from XML in
 * the TelroNor integration namespace, it builds a Gm24DocumentID from the document's data and
 * queues a server event that asks TelroNorService to archive that document. Only ZmianaStanu does
 * any work; every other interface member is empty. The service client, login and password are
 * created lazily from the first qualifying document's module config and then shared by all later
 * calls.
 */
using System;
using Mirivio.Business;
using Mirivio.Core;
using Mirivio.Handel;
using Mirivio.CRM;

namespace Mirivio.TelroNor {
    public class ZmianaDokumentuHandlowegoService : IZmianaDokumentuHandlowego {
        /// <summary>
        /// Equality and hashing delegate to the wrapped identifier, so two args built from equal
        /// identifiers compare equal.
        /// </summary>
        private class DokumentObcyBusEventArgs : BusEventArgs {
            private readonly Gm24DocumentID _identyfikatoryDokumentuObcego;

            public DokumentObcyBusEventArgs(Gm24DocumentID identyfikatoryDokumentuObcego) {
                _identyfikatoryDokumentuObcego = identyfikatoryDokumentuObcego;
            }

            public Gm24DocumentID IdentyfikatoryDokumentuObcego {
                get { return _identyfikatoryDokumentuObcego; }
            }

            public override bool Equals(object o) {
                DokumentObcyBusEventArgs other = o as DokumentObcyBusEventArgs;
                if (other == null)
                    return false;
                return _identyfikatoryDokumentuObcego.Equals(other.IdentyfikatoryDokumentuObcego);
            }

            public override int GetHashCode() {
                return _identyfikatoryDokumentuObcego.GetHashCode();
            }
        }

        TelroNorService _telroNorService;
        string _login = "";
        string _haslo = "";

        public void ZmianaStanu(ZmianaStanuDokumentuHandlowegoArgs args) {
            // Acts only after the change (PrzedZmianą false) and only for the transition into
            // Zatwierdzony.
            if (args.NowyStan == StanDokumentuHandlowego.Zatwierdzony && !args.PrzedZmianą) {
                Gm24DocumentID id = check(args.Dokument);
                if (id != null) {
                    // Initialised once; later documents reuse this account, login and password
                    // even if their module config differs.
                    if (_telroNorService == null) {
                        _telroNorService = new TelroNorService(TelroNorModule.GetInstance(args.Dokument).Config.Ogólne.Konto);
                        _login = TelroNorModule.GetInstance(args.Dokument).Config.Ogólne.Login;
                        _haslo = TelroNorModule.GetInstance(args.Dokument).Config.Ogólne.Haslo;
                    }
                    // Archiving is not called here but registered as a session server event, and
                    // the args carry the identifier into archive.
                    args.Dokument.Session.ServerEvents.Add(new BusEventHandler(archive), new DokumentObcyBusEventArgs(id));
                }
            }
        }

        /// <summary>
        /// Sends a one-element array. Any exception is caught and only its message is logged, so it
        /// does not propagate out of the handler.
        /// </summary>
        void archive(BusEventArgs args) {
            try {
                _telroNorService.ArchiveDocuments(_login, _haslo, new Gm24DocumentID[] { ((args as DokumentObcyBusEventArgs).IdentyfikatoryDokumentuObcego) });
            } catch(Exception e) {
                new Log("GreenMail", true).WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Returns null unless the module allows archiving on approval and the document came from
        /// import processing whose XML text contains xmlns="TelroNor.pl/Integracja"; an import
        /// declaring any other namespace yields null.
        /// </summary>
        Gm24DocumentID check(DokumentHandlowy dokument) {
            if(TelroNorModule.GetInstance(dokument).Config.Ogólne.MoznaArchiwizowacPobranePrzyZatwierdzaniu &&
                dokument.ImportExportXml != null && dokument.ImportExportXml.Rodzaj == RodzajOperacji.PrzetwarzanieImportu && dokument.ImportExportXml.Xml.ToString().Contains("xmlns=\"TelroNor.pl/Integracja\"")) {
                Gm24DocumentID id = new Gm24DocumentID();
                // SourceID is set only when a feature name is configured and that feature has a
                // non-null value on the document.
                if (!string.IsNullOrEmpty(TelroNorModule.GetInstance(dokument).Config.Ogólne.CechaIdentyfikatoraDokumentuObcego)) {
                    object obj = dokument.Features[TelroNorModule.GetInstance(dokument).Config.Ogólne.CechaIdentyfikatoraDokumentuObcego];
                    if(obj != null)
                        id.SourceID = obj.ToString();
                }
                // Date is set with DateSpecified true; Name and RecipientNIP are filled only when
                // a foreign number or counterparty exists.
                id.Date = dokument.Data;
                id.DateSpecified = true;
                if(!string.IsNullOrEmpty(dokument.Obcy.Numer))
                    id.Name = dokument.Obcy.Numer;
                if(dokument.Kontrahent != null)
                    id.RecipientNIP = dokument.Kontrahent.EuVAT;
                return id;
            }
            return null;
        }

        public void WyliczenieCenyPozycji(WyliczenieCenyPozycjiDokumentuArgs args) {}
        public void Zatwierdzanie(ZmianaDokumentuHandlowegoArgs args) {}
        public void Zatwierdzony(ZmianaDokumentuHandlowegoArgs args) {}
        public void ZmianaPozycji(ZmianaPozycjiDokumentuArgs args) {}
        public void ZmianaPłatności(ZmianaDokumentuHandlowegoArgs args) {}
        public void ZmianaWartości(ZmianaDokumentuHandlowegoArgs args) {}
    }
}
