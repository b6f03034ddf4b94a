/*
 * Writes consent forms as XML into the server's "formularze" folder and runs
 * KontrahenciPobierzZgodyWorker. It checks how each form is matched to a contractor by NIP, and
 * how grants, updates and revocations change EFaktura, its period, the e-mail contacts and the
 * GM24 settings. A second fetch checks that forms already processed are not returned again.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Mirivio.Business;
using Mirivio.Core;
using Mirivio.CRM;
using Mirivio.Types;
using Xunit;

namespace Mirivio.TelroNor.Tests
{
    [Collection("GM24")]
    public class ZgodyTests
    {
        static readonly XNamespace Def = "TelroNor.example/Integracja";
        static readonly XNamespace Par = "TelroNor.pl/Integracja";

        /// <summary>
        /// The root is named by rodzaj and carries the fill date in sortable "s" format, the
        /// recipient's name and NIP, and the given parameters.
        /// </summary>
        static XElement Formularz(string rodzaj, string nip, DateTime data, params XElement[] parametry) =>
            new XElement(Def + rodzaj,
                new XElement(Def + "DataWypelnienia", data.ToString("s")),
                new XElement(Def + "Odbiorca", new XElement(Def + "Nazwa", "Odbiorca " + nip), new XElement(Def + "NIP", nip)),
                new XElement(Def + "Parametry", parametry));

        /// <summary>
        /// Returns the contractor's e-mail contacts that have a purpose named cel, sorted so
        /// comparisons do not depend on order.
        /// </summary>
        static string[] Kontakty(Baza baza, Kontrahent kontrahent, string cel)
        {
            var core = CoreModule.GetInstance(baza.Session);
            return core.DaneKnt.WgHost[kontrahent, core.RodzajeKontaktow[RodzajeKontaktow.AdresEmail]].Cast<DaneKontaktowe>()
                .Where(d => d.CeleKontaktu.Cast<CelKontaktu>().Any(c => c.Cel.Nazwa == cel)).Select(d => d.Kontakt).OrderBy(k => k).ToArray();
        }

        [Fact]
        public void PobraneZgodyUstawiajaEFaktureIKontaktyKontrahentow()
        {
            using var serwer = new Serwer();
            var baza = serwer.Baza();
            var zPrefiksem = baza.Kontrahent("A", "PL5260001246");
            var bezPrefiksu = baza.Kontrahent("B", "7770002222");
            var odwolujacy = baza.Kontrahent("C", "PL1110003333", EFaktura.Elektroniczna, new FromTo(new Date(2025, 1, 1), Date.MaxValid));
            baza.Session.Save();
            var dzien = new DateTime(2026, 6, 1);
            // The grant and update forms use their NIP forms to test matching: "5260001246" and
            // "PL5260001246" both match contractor A, and "777-000-22-22" matches B's
            // "7770002222".
            Formularz("UdzielenieZgody", "5260001246", dzien,
                new XElement(Par + "DataUdzielenia", dzien.ToString("s")), new XElement(Par + "AdresEmail", "faktury@a.pl"),
                new XElement(Par + "AdresEmailCC1", "ksiegowa@a.pl")).Save(serwer.Plik("formularze", "1.xml"));
            Formularz("UdzielenieZgody", "777-000-22-22", dzien,
                new XElement(Par + "DataUdzielenia", dzien.ToString("s")), new XElement(Par + "AdresEmail", "b@b.pl")).Save(serwer.Plik("formularze", "2.xml"));
            Formularz("AktualizacjaZgody", "PL5260001246", dzien.AddDays(1),
                new XElement(Par + "AdresEmail", "nowe@a.pl"), new XElement(Par + "AdresEmailCC2", "szef@a.pl")).Save(serwer.Plik("formularze", "3.xml"));
            // The revocation form puts its parameters in the Def namespace rather than Par.
            Formularz("OdwolanieZgody", "1110003333", dzien,
                new XElement(Def + "DataUdzielenia", "2025-01-01T00:00:00"), new XElement(Def + "DataOdwolania", dzien.ToString("s"))).Save(serwer.Plik("formularze", "4.xml"));
            // This NIP belongs to no contractor, so the form stays unrecognised.
            Formularz("UdzielenieZgody", "9999999999", dzien,
                new XElement(Par + "DataUdzielenia", dzien.ToString("s"))).Save(serwer.Plik("formularze", "5.xml"));

            var zgody = (ZgodyOdbiorcow)new KontrahenciPobierzZgodyWorker(new Context(baza.Session)).Pobierz();

            // Forms come back in file order 1 to 5, each with the operation named by its root
            // element.
            Assert.Equal(new[] { "Udzielenie", "Udzielenie", "Aktualizacja", "Odwołanie", "Udzielenie" }, zgody.Zgody.Select(z => z.Operacja));
            Assert.Equal(new[] { zPrefiksem, bezPrefiksu, zPrefiksem, odwolujacy, null }, zgody.Zgody.Select(z => z.Kontrahent));
            // The unmatched form keeps its NIP, has a null Kontrahent and is marked as not
            // recognised.
            Assert.False(zgody.Zgody[4].Rozpoznana);
            Assert.Equal("9999999999", zgody.Zgody[4].Odbiorca.NIP);
            Assert.Equal(EFaktura.Elektroniczna, zPrefiksem.EFaktura);
            // A grant opens the period on its date with no end, and the revocation closes C's
            // period on its date while keeping the 2025 start.
            Assert.Equal(new FromTo(new Date(dzien), Date.MaxValid), zPrefiksem.EFakturaOkres);
            Assert.Equal(EFaktura.Elektroniczna, bezPrefiksu.EFaktura);
            Assert.Equal(new FromTo(new Date(2025, 1, 1), new Date(dzien)), odwolujacy.EFakturaOkres);
            // After the update, the new address replaces the first one under eFaktura, and the CC2
            // address replaces the CC1 one under eFakturaCC.
            Assert.Equal(new[] { "nowe@a.pl" }, Kontakty(baza, zPrefiksem, "eFaktura"));
            Assert.Equal(new[] { "szef@a.pl" }, Kontakty(baza, zPrefiksem, "eFakturaCC"));
            Assert.Equal(new[] { "b@b.pl" }, Kontakty(baza, bezPrefiksu, "eFaktura"));
            // The grant for B creates GM24 settings with mode Załącznik.
            Assert.Equal(WysylkaDokumentow.Załącznik, baza.Module.Gm24Kontrahenci.WgKontrahent[bezPrefiksu].WysylkaDokumentow);

            Assert.Empty(((ZgodyOdbiorcow)new KontrahenciPobierzZgodyWorker(new Context(baza.Session)).Pobierz()).Zgody);
        }
    }
}
