/*
 * Tests how the add-in hooks into the host against a fresh Baza. They cover which sales document
 * definitions get the GM24 schema, the reminder shown after login, how the GM24 contractor flag
 * follows the contractor's EFaktura on save, and that every licence gate turns the add-in away.
 * Each test builds its own Baza, so no state carries from one test to the next.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Mirivio.Business;
using Mirivio.Business.Licence;
using Mirivio.Business.UI;
using Mirivio.Core;
using Mirivio.CRM;
using Mirivio.Handel;
using Xunit;

namespace Mirivio.TelroNor.Tests
{
    public class HostTests
    {
        [Fact]
        public void NowaBazaMaSchematGM24NaDefinicjachSprzedazy()
        {
            var baza = new Baza();
            var schemat = CoreModule.GetInstance(baza.Session).DefsXmlNag[DefXmlNag.GM24Guid];

            // Assert.Same requires each listed symbol, "FV 2" included, to point at the very
            // schema instance from DefsXmlNag, not at an equal copy.
            foreach (var symbol in new[] { "FV", "FF", "FZAL", "FFZAL", "FV 2" })
                Assert.Same(schemat, baza.Module.Gm24DefsDokHan.WgDefinicja[baza.Definicja(symbol)].SchematDanych);
            // "PA" gets no GM24 row at all, so WgDefinicja returns null for it.
            Assert.Null(baza.Module.Gm24DefsDokHan.WgDefinicja[baza.Definicja("PA")]);
        }

        [Fact]
        public void PoZalogowaniuPrzypominaOZachowaniuPlikowDopokiNieZapamietano()
        {
            var baza = new Baza();

            // While Zapamietaj is false, LogOn yields exactly one value, a MessageBoxInformation
            // about keeping files.
            var komunikat = Assert.IsType<MessageBoxInformation>(Assert.Single(baza.Login.LogOn().Values));
            Assert.Contains("zachowania plików", komunikat.Text);
            Assert.False(baza.Ogolne.Zapamietaj);

            // The OK handler returns null and sets Zapamietaj, so the second LogOn below yields no
            // values.
            Assert.Null(komunikat.OKHandler());

            Assert.True(baza.Ogolne.Zapamietaj);
            Assert.Empty(baza.Login.LogOn().Values);
        }

        [Fact]
        public void ZapisKontrahentaUzgadniaFlageGM24ZEFaktura()
        {
            var baza = new Baza();
            var kontrahent = baza.Kontrahent("ABC", "PL5260001246", EFaktura.Elektroniczna);

            // The GM24 row is read only after Session.Save, and its flag and delivery mode match
            // the contractor's EFaktura only from that point.
            baza.Session.Save();

            var gm24 = baza.Module.Gm24Kontrahenci.WgKontrahent[kontrahent];
            Assert.True(gm24.eFakturaGM24);
            Assert.Equal(WysylkaDokumentow.Załącznik, gm24.WysylkaDokumentow);

            kontrahent.EFaktura = EFaktura.Brak;
            baza.Session.Save();

            // The same gm24 object is checked again after the second save, so the row is updated
            // in place rather than replaced.
            Assert.False(gm24.eFakturaGM24);
            Assert.Equal(WysylkaDokumentow.Brak, gm24.WysylkaDokumentow);
        }

        [Fact]
        public void LicencjaDodatkuJestOdrzucana()
        {
            var baza = new Baza();

            var licencja = baza.Session.GetService<IGm24LicenceService>();

            // The service registered in the session is Gm24LicenceService, and each check below
            // reports no licence: IsLicence, CheckLicence (by throwing), the config extender and
            // the signing exec table.
            Assert.IsType<Gm24LicenceService>(licencja);
            Assert.False(licencja.IsLicence(baza.Session));
            Assert.Throws<LicenceException>(() => Tools.CheckLicence(baza.Session));
            Assert.False(new UI.ConfigTelroNorExtender { Session = baza.Session }.IsVisible());
            Assert.False(ISignableWorkerTable.IsVisibleExecTable(new Context(baza.Session)));
        }
    }
}
