using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using Mirivio.Business;
using Mirivio.Core;
using Mirivio.Handel;
using Mirivio.Types;
using Xunit;

namespace Mirivio.TelroNor.Tests
{
    /// <summary>
    /// Tests in one xUnit collection do not run in parallel with each other, so these tests never
    /// run at the same time.
    /// </summary>
    [Collection("GM24")]
    public class DokumentyTests
    {
        /// <summary>
        /// Not a real PDF, only bytes that the image and download checks compare one for one.
        /// </summary>
        static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4 dokument");

        /// <summary>
        /// A new service object per call, built from the account in the general settings.
        /// </summary>
        static TelroNorService Usluga(Baza baza) => new TelroNorService(baza.Ogolne.Konto);

        /// <summary>
        /// Sends one document with the identifier that Ogolne derives for it and the fake PDF.
        /// doKontrahenta picks GenerateAndSend, otherwise Generate is used, and the status text of
        /// the first created document is returned.
        /// </summary>
        static string Wyslij(Baza baza, DokumentHandlowy dokument, bool doKontrahenta)
        {
            var xml = new XElement("Dokument",
                new XElement("Identyfikator", baza.Ogolne.IdentyfikatorDokumentu(dokument)),
                new XElement("Numer", dokument.Numer.NumerPelny),
                new XElement("Data", dokument.Data.ToString()),
                new XElement("PdfFile", Convert.ToBase64String(Pdf))).ToString();
            var wynik = doKontrahenta
                ? Usluga(baza).GenerateAndSend(Serwer.Login, Serwer.Haslo, "", "Projekty", xml, false, false, "01", null, false, false, true)
                : Usluga(baza).Generate(Serwer.Login, Serwer.Haslo, "", "Projekty", xml, false, false);
            return ResultDeserializer.GetDokumentUtworzony(wynik, 0).Status.ToString();
        }

        [Fact]
        public void StatusyWyslanychDokumentowWOkresieIWgIdentyfikatora()
        {
            using var serwer = new Serwer();
            var baza = serwer.Baza();
            var wlasny = baza.Dokument("FV", "FV/1/2026", null, new Date(2026, 6, 1));
            var kontrahenta = baza.Dokument("FV", "FV/2/2026", null, new Date(2026, 6, 2));
            var wczesniejszy = baza.Dokument("FV", "FV/3/2026", null, new Date(2026, 5, 1));
            Assert.Equal("Utworzony", Wyslij(baza, wlasny, false));
            Assert.Equal("Utworzony", Wyslij(baza, kontrahenta, true));
            Assert.Equal("Utworzony", Wyslij(baza, wczesniejszy, true));
            // Writing "04" into the status file named after the document's ID makes the server
            // report that code for it, which maps to OdebranoWZakresieKontrahenta.
            File.WriteAllText(serwer.Plik("wyslane", kontrahenta.ID + ".status"), "04");
            // WParams only carries the June 2026 period, whose From and To bound the creation
            // dates in the query.
            var okres = new DokHandloweSprawdzStatusWorker.WParams(new Context(baza.Session)) { OkresOperacji = new FromTo(new Date(2026, 6, 1), new Date(2026, 6, 30)) };

            var xml = Usluga(baza).GetSentDocumentsStatus(Serwer.Login, Serwer.Haslo, numer: "", identyfikator: "", synchronizacjaId: "",
                dataUtworzenia_Od: okres.From, zAktualizacja_Do: true, dataUtworzenia_Do: okres.To, zDataOperacji: true,
                dataOperacji_Od: null, zGmTransactionId: false, dataGmTransactionId_Od: null, zGmTransactionId_Do: false,
                dataGmTransactionId_Do: null, zId: false, transactionId: null, zId_Do: false);

            // Each returned status is keyed by the document found from its identifier, so a broken
            // identifier mapping fails at the lookup or in the asserts below.
            var statusy = Enumerable.Range(0, ResultDeserializer.GetStatusyDokumentow(xml).Dokument.Length)
                .Select(i => ResultDeserializer.GetStatusDokumentu(xml, i))
                .ToDictionary(s => baza.Ogolne.DokumentWgIdentyfikatora(HandelModule.GetInstance(baza.Session), s.Identyfikator),
                    s => DokHandloweSprawdzStatusWorker.EStatus(s.Status));
            // The May document lies outside June, which leaves two. The one sent by Generate alone
            // reads as sent in own scope, and the other reads as received in the contractor's
            // scope because of the written "04".
            Assert.Equal(2, statusy.Count);
            Assert.Equal(EDokumentStatus.WyslanoWeWlasnymZakresie, statusy[wlasny]);
            Assert.Equal(EDokumentStatus.OdebranoWZakresieKontrahenta, statusy[kontrahenta]);

            // A query by the May document's identifier alone finds it with no status file, so it
            // reads as sent in the contractor's scope. It has a parseable date and there is no
            // second entry.
            var jeden = Usluga(baza).GetSentDocumentsStatus(Serwer.Login, Serwer.Haslo, numer: "", identyfikator: baza.Ogolne.IdentyfikatorDokumentu(wczesniejszy),
                synchronizacjaId: "", dataUtworzenia_Od: null, zAktualizacja_Do: false, dataUtworzenia_Do: null, zDataOperacji: false,
                dataOperacji_Od: null, zGmTransactionId: false, dataGmTransactionId_Od: null, zGmTransactionId_Do: false,
                dataGmTransactionId_Do: null, zId: false, transactionId: null, zId_Do: false);
            var status = ResultDeserializer.GetStatusDokumentu(jeden, 0);
            Assert.Equal(EDokumentStatus.WyslanoWZakresieKontrahenta, DokHandloweSprawdzStatusWorker.EStatus(status.Status));
            Assert.True(DateTime.TryParse(status.Status.Data, out _));
            Assert.Null(ResultDeserializer.GetStatusDokumentu(jeden, 1));
        }

        [Fact]
        public void KodyStatusowGM24PrzechodzaWStatusyEDokumentu()
        {
            // Codes "01" to "05" map in order to the five send and accept states, and "99" maps to
            // BrakInformacji.
            Assert.Equal(new[] { EDokumentStatus.WyslanoWeWlasnymZakresie, EDokumentStatus.OdebranoWeWlasnymZakresie,
                    EDokumentStatus.WyslanoWZakresieKontrahenta, EDokumentStatus.OdebranoWZakresieKontrahenta,
                    EDokumentStatus.Zaakceptowany, EDokumentStatus.BrakInformacji },
                new[] { "01", "02", "03", "04", "05", "99" }.Select(kod => DokHandloweSprawdzStatusWorker.EStatus(new StatusyDokumentowDokumentStatus { Kod = kod })));
        }

        [Fact]
        public void ObrazDokumentuZArchiwumToZapisanyPdf()
        {
            using var serwer = new Serwer();
            var baza = serwer.Baza();
            // With the number as the identifier, the unknown number FV/8/2026 and the wrong
            // password "zle" both end in a FaultException.
            baza.Ogolne.RodzajIdentyfikatoraDokumentu = RodzajIdentyfikatoraDokumentu.Numer;
            var dokument = baza.Dokument("FV", "FV/7/2026", null, new Date(2026, 6, 1));
            Wyslij(baza, dokument, true);

            Assert.Equal(Pdf, Usluga(baza).GetDocumentImage(Serwer.Login, Serwer.Haslo, baza.Ogolne.IdentyfikatorDokumentu(dokument)));

            Assert.Throws<FaultException>(() => Usluga(baza).GetDocumentImage(Serwer.Login, Serwer.Haslo, "FV/8/2026"));
            Assert.Throws<FaultException>(() => Usluga(baza).GetDocumentImage(Serwer.Login, "zle", baza.Ogolne.IdentyfikatorDokumentu(dokument)));
        }

        [Fact]
        public void OdebraneDokumentyPobieraSiePotwierdzaIArchiwizuje()
        {
            using var serwer = new Serwer();
            var baza = serwer.Baza();
            // A received document is a PDF and an XML with the same base name, fz7. The number
            // FZ/7/2026 appears only in the XML.
            var xmlObcy = new XElement(XNamespace.Get("TelroNor.pl/Integracja") + "Dokument", new XElement(XNamespace.Get("TelroNor.pl/Integracja") + "Numer", "FZ/7/2026")).ToString();
            File.WriteAllBytes(serwer.Plik("odebrane", "fz7.pdf"), Pdf);
            File.WriteAllText(serwer.Plik("odebrane", "fz7.xml"), xmlObcy);
            // tylkoNowe is the first flag after the credentials. With true, the listing gives only
            // new documents, which after confirming and archiving means none.
            Func<bool, Dokumenty> odebrane = tylkoNowe => ResultDeserializer.GetReceivedDocuments2(Usluga(baza).GetReceivedDocuments2(
                Serwer.Login, Serwer.Haslo, tylkoNowe, true, "", "", "", null, false, null, false, null, false, null, false, null, false, null, false,
                true, true, true, true, false, true));

            // The PDF comes back byte for byte, and Dane holds the XML as UTF-8.
            var dokument = Assert.Single(odebrane(true).Dokument);
            Assert.Equal("FZ/7/2026", dokument.Numer);
            Assert.Equal(Pdf, dokument.PDF);
            Assert.Equal(xmlObcy, Encoding.UTF8.GetString(dokument.Dane));
            Assert.False(dokument.DataArchiwizacjiSpecified);

            // Confirmation and archiving take the GM24 ID that the listing gave.
            var ids = new[] { new Gm24DocumentID { GM24ID = dokument.ID.ToString() } };
            Usluga(baza).ConfirmImport(Serwer.Login, Serwer.Haslo, ids);
            Usluga(baza).ArchiveDocuments(Serwer.Login, Serwer.Haslo, ids);

            // With nothing new, the list is null rather than an empty array. The full listing
            // still shows the document, now with an archive date.
            Assert.Null(odebrane(true).Dokument);
            Assert.True(Assert.Single(odebrane(false).Dokument).DataArchiwizacjiSpecified);
            // The ID "1" was never listed, so ConfirmImport faults on it.
            Assert.Throws<FaultException>(() => Usluga(baza).ConfirmImport(Serwer.Login, Serwer.Haslo, new[] { new Gm24DocumentID { GM24ID = "1" } }));
        }

        [Fact]
        public void ZatwierdzonyZaimportowanyDokumentGM24JestArchiwizowanyPoZapisie()
        {
            using var serwer = new Serwer();
            var baza = serwer.Baza();
            // PoZaimportowaniu ties the archiving of a received file to the import of its
            // document.
            baza.Ogolne.ArchiwizacjaDokumentow = ArchiwizacjaDokumentow.PoZaimportowaniu;
            var xmlObcy = new XElement(XNamespace.Get("TelroNor.pl/Integracja") + "Dokument", new XElement(XNamespace.Get("TelroNor.pl/Integracja") + "Numer", "FZ/9/2026")).ToString();
            File.WriteAllBytes(serwer.Plik("odebrane", "fz9.pdf"), Pdf);
            File.WriteAllText(serwer.Plik("odebrane", "fz9.xml"), xmlObcy);
            // fz10.pdf has no XML and no matching document, so it staying unarchived shows that
            // only the matched pair is archived.
            File.WriteAllBytes(serwer.Plik("odebrane", "fz10.pdf"), Pdf);
            // The FF document points at the received FZ/9/2026 through Obcy.Numer and carries the
            // import XML.
            var dokument = baza.Dokument("FF", "FF/1/2026", baza.Kontrahent("D", "PL5260001246"), new Date(2026, 6, 1));
            dokument.Obcy.Numer = "FZ/9/2026";
            dokument.ImportExportXml = new ImportExportXml { Rodzaj = RodzajOperacji.PrzetwarzanieImportu, Xml = xmlObcy };

            // Approving alone archives nothing: the ".zarchiwizowany" marker for fz9 appears only
            // after Session.Save.
            dokument.Stan = StanDokumentuHandlowego.Zatwierdzony;
            Assert.False(File.Exists(serwer.Plik("odebrane", "fz9.zarchiwizowany")));
            baza.Session.Save();

            Assert.True(File.Exists(serwer.Plik("odebrane", "fz9.zarchiwizowany")));
            Assert.False(File.Exists(serwer.Plik("odebrane", "fz10.zarchiwizowany")));
        }
    }
}
