/*
 * Runs signing and sending end to end against a local Serwer. Each test creates a fresh
 * self-signed certificate in the current user's personal store, plus a Baza logged in to that
 * server and writing to its own temp folder; Dispose removes all three. Podpisz drives FileSigner
 * as the host would, and the tests then inspect the PDF, status and XML files in the server's
 * "wyslane" folder, the document's EDokumentInfo, change infos and the log. The "GM24" collection
 * keeps these tests from running in parallel with ZgodyTests, since both set the process-wide
 * GM24_URL.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using iTextSharp.text.pdf;
using Mirivio.Business;
using Mirivio.Business.UI;
using Mirivio.Core;
using Mirivio.Handel;
using Mirivio.Types;
using Xunit;

namespace Mirivio.TelroNor.Tests
{
    [Collection("GM24")]
    public class PodpisTests : IDisposable
    {
        readonly X509Certificate2 certyfikat;
        readonly Serwer serwer = new Serwer();
        readonly Baza baza;
        readonly string katalog = Directory.CreateTempSubdirectory("pliki").FullName;

        public PodpisTests()
        {
            using (var rsa = RSA.Create(2048))
            {
                // The Guid in the subject gives each test run a distinct certificate.
                var zadanie = new CertificateRequest("CN=Podpis TelroNor " + Guid.NewGuid(), rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                // Validity starts a day in the past so the certificate is already valid when
                // signing begins.
                using var wystawiony = zadanie.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(30));
                // Round-tripping through PFX with PersistKeySet loads the certificate with its
                // private key, which the store copy then carries.
                certyfikat = X509CertificateLoader.LoadPkcs12(wystawiony.Export(X509ContentType.Pfx), null, X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.Exportable);
            }
            using (var magazyn = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                magazyn.Open(OpenFlags.ReadWrite);
                // Adding the certificate to the CurrentUser My store is what lets
                // CertyficateProvider.GetCertyficate find it.
                magazyn.Add(certyfikat);
            }
            baza = serwer.Baza();
            baza.Ogolne.Katalog = katalog;
            // With ZachowacPliki.Nie, the empty katalog asserted at the end of each test shows
            // that no local files are kept.
            baza.Ogolne.ZachowacPliki = ZachowacPliki.Nie;
            baza.Ogolne.WysylkaWszystkichDokumentow = true;
        }

        public void Dispose()
        {
            using (var magazyn = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                magazyn.Open(OpenFlags.ReadWrite);
                magazyn.Remove(certyfikat);
            }
            serwer.Dispose();
            Directory.Delete(katalog, true);
        }

        DokumentHandlowy Zatwierdzona(string numer, Mirivio.CRM.Kontrahent kontrahent)
        {
            var dokument = baza.Dokument("FV", numer, kontrahent, new Date(2026, 6, 1));
            // Every document built here is set to Zatwierdzony before Podpisz receives it.
            dokument.Stan = StanDokumentuHandlowego.Zatwierdzony;
            return dokument;
        }

        /// <summary>Signs and sends as the table action does after its checks, committed as the host commits the returned signer.</summary>
        FileSigner Podpisz(params DokumentHandlowy[] dokumenty)
        {
            var context = new Context(baza.Session);
            var signer = new FileSigner(baza.Session, context) { ToSignedRows = dokumenty };
            // The PIN verifier is registered on the session first, and the certificate serial and
            // PIN are set before OnCommitting, which performs the signing and sending.
            baza.Session.Verifiers.Add(new FileSigner.PinRequiredVerifier(signer));
            signer.SetCertyficate(certyfikat.SerialNumber, "1234");
            ((ICommittable)signer).OnCommitting(context);
            return signer;
        }

        void SprawdzPodpis(DokumentHandlowy dokument)
        {
            // The PDF is read from the server under the document's ID. It must carry exactly one
            // signature, that signature must verify, and its certificate bytes must equal the test
            // certificate's.
            var reader = new PdfReader(serwer.Plik("wyslane", dokument.ID + ".pdf"));
            var podpis = reader.AcroFields.VerifySignature(Assert.Single(reader.AcroFields.GetSignatureNames()));
            Assert.True(podpis.Verify());
            Assert.Equal(certyfikat.RawData, podpis.SigningCertificate.GetEncoded());
        }

        [Fact]
        public void FakturyPodpisaneIWyslaneDoArchiwumGM24()
        {
            var zEFaktura = baza.Kontrahent("A", "PL5260001246", EFaktura.Elektroniczna, new FromTo(new Date(2026, 1, 1), Date.MaxValid));
            var ustawienia = baza.Module.Gm24Kontrahenci.GetGm24Kontrahent(zEFaktura);
            ustawienia.WysylkaDokumentow = WysylkaDokumentow.Link;
            ustawienia.Haslo = "dostep";
            var link = Zatwierdzona("FV/1/2026", zEFaktura);
            var bezEFaktury = Zatwierdzona("FV/2/2026", baza.Kontrahent("B", "PL7770002222"));

            Assert.Contains(CertyficateProvider.GetCertyficate(), c => c.SerialNumber == certyfikat.SerialNumber);
            Podpisz(link, bezEFaktury);

            foreach (var dokument in new[] { link, bezEFaktury })
            {
                Assert.True(dokument.EDokumentInfo.Podpisany);
                Assert.Equal(EDokumentArchiwum.ToDo, dokument.EDokumentInfo.Archiwum);
                // The status file holds "03" for the Link document and "01" for the other.
                Assert.Equal(dokument == link ? "03" : "01", File.ReadAllText(serwer.Plik("wyslane", dokument.ID + ".status")));
                Assert.Contains("<Numer>" + dokument.Numer.NumerPelny + "</Numer>", File.ReadAllText(serwer.Plik("wyslane", dokument.ID + ".xml")));
                SprawdzPodpis(dokument);
                Assert.Contains(baza.Login.ChangeInfos, c => c.Row == dokument && c.Type == ChangeInfoType.Sent);
            }
            // The contractor with EFaktura in its period and Link mode gives
            // WyslanoWZakresieKontrahenta with Faktura; the contractor without it gives
            // WyslanoWeWlasnymZakresie with Fiskal.
            Assert.Equal(EDokumentStatus.WyslanoWZakresieKontrahenta, link.EDokumentInfo.Status);
            Assert.Equal(EDokumentRodzaj.Faktura, link.EDokumentInfo.Rodzaj);
            Assert.Equal(EDokumentStatus.WyslanoWeWlasnymZakresie, bezEFaktury.EDokumentInfo.Status);
            Assert.Equal(EDokumentRodzaj.Fiskal, bezEFaktury.EDokumentInfo.Rodzaj);
            Assert.Empty(Directory.GetFileSystemEntries(katalog));
        }

        [Fact]
        public void DokumentOdrzuconyPrzezArchiwumZostajeBezZmianIZapisanyWDzienniku()
        {
            var dokument = Zatwierdzona("FV/3/2026", baza.Kontrahent("C", "PL1110003333"));
            // A file already present under the document's ID in "wyslane" leads, as the log check
            // shows, to status Nieunikalny and leaves the document unsigned and Niewysłane.
            File.WriteAllText(serwer.Plik("wyslane", dokument.ID + ".xml"), "<Dokument />");
            var dziennik = Log.FileName("eFaktura TelroNor");
            // Existing log lines are counted so that only lines written by this run are searched.
            var wpisy = File.Exists(dziennik) ? File.ReadAllLines(dziennik).Length : 0;

            Podpisz(dokument);

            Assert.False(dokument.EDokumentInfo.Podpisany);
            Assert.Equal(EDokumentStatus.Niewysłane, dokument.EDokumentInfo.Status);
            Assert.Contains(File.ReadAllLines(dziennik).Skip(wpisy), l => l.Contains("FV/3/2026 - Status: Nieunikalny"));
            Assert.Empty(Directory.GetFileSystemEntries(katalog));
            // SetCertyficate with serial "00" and an empty PIN throws InvalidOperationExException.
            Assert.Throws<InvalidOperationExException>(() => new FileSigner(baza.Session, new Context(baza.Session)).SetCertyficate("00", ""));
        }
    }
}
