/*
 * Checks the GM24 settings kept for each document definition. It covers the definition extender
 * creating them once and registering a required-field check, and which print template and template
 * fields show for each RodzajWydruku and report mode. It also checks the catalog and template
 * defaults, when a definition counts as a sale, and which template a trade document gets from the
 * sale flag, the contractor's e-invoice consent and its period, and the correction flag.
 */
using Mirivio.Business;
using Mirivio.Core;
using Mirivio.Handel;
using Mirivio.TelroNor.UI;
using Mirivio.Types;
using Xunit;

namespace Mirivio.TelroNor.Tests
{
    public class DefinicjeTests
    {
        [Fact]
        public void RozszerzenieDefinicjiTworzyUstawieniaGM24RazIUkrywaSieBezLicencji()
        {
            var baza = new Baza();
            var pa = baza.Definicja("PA");
            var rozszerzenie = new DefDokHanGm24Extender { Session = baza.Session, Definicja = pa };

            // The first read of DefDokHanGm24 creates the settings row for the PA definition.
            var ustawienia = rozszerzenie.DefDokHanGm24;

            Assert.Same(pa, ustawienia.Definicja);
            // The module's index by definition and a second read through the extender both return
            // that same object, so a definition gets one settings row however often it is read.
            Assert.Same(ustawienia, baza.Module.Gm24DefsDokHan.WgDefinicja[pa]);
            Assert.Same(ustawienia, rozszerzenie.DefDokHanGm24);
            // Creating the row also registers a RequiredVerifier for it on the session.
            Assert.Contains(baza.Session.Verifiers, v => v is RequiredVerifier r && r.Row == ustawienia);
            Assert.False(rozszerzenie.IsVisible());

            // With print by feature, only the feature-template field shows. The label stays hidden
            // until the report settings switch to OldMode.
            ustawienia.RodzajWydruku = RodzajWydruku.WgCechy;
            Assert.True(rozszerzenie.IsVisibleCechaWzorzec);
            Assert.False(rozszerzenie.IsVisibleWlasnyWzorzec);
            Assert.False(rozszerzenie.IsVisibleLabel);
            BusinessModule.GetInstance(baza.Session).Config.ReportsSetting.OldMode = true;
            Assert.True(rozszerzenie.IsVisibleLabel);
        }

        [Fact]
        public void WzorzecWydrukuZalezyOdRodzajuWydruku()
        {
            var baza = new Baza();
            var ustawienia = baza.Module.Gm24DefsDokHan.GetGm24DefDokHan(baza.Definicja("FV"));
            // Under the default print kind, Wzorzec does not read this value back: for FV it gives
            // the standard "Sprzedaz.repx", and setting WlasnyWzorzec does not change that either.
            ustawienia.Wzorzec = "Moj.Wzorzec";

            Assert.Equal("Sprzedaz.repx", ustawienia.Wzorzec);
            Assert.Equal("", ustawienia.WlasnyWzorzec);
            ustawienia.WlasnyWzorzec = "inny";
            Assert.Equal("Sprzedaz.repx", ustawienia.Wzorzec);

            BusinessModule.GetInstance(baza.Session).Config.ReportsSetting.OldMode = true;
            // OldMode swaps the standard template for its aspx path under handel.
            Assert.Equal("handel\\sprzedaz.aspx", ustawienia.Wzorzec);

            ustawienia.RodzajWydruku = RodzajWydruku.InnyStandardowy;
            // InnyStandardowy returns the value stored by the earlier assignment, so "Moj.Wzorzec"
            // was kept while the default kind hid it.
            Assert.Equal("Moj.Wzorzec", ustawienia.Wzorzec);
            Assert.False(ustawienia.IsReadOnlyWzorzec());

            ustawienia.RodzajWydruku = RodzajWydruku.Własny;
            ustawienia.WlasnyWzorzec = "wlasny.repx";
            // Własny reads the template from WlasnyWzorzec.
            Assert.Equal("wlasny.repx", ustawienia.Wzorzec);
            Assert.False(ustawienia.IsReadOnlyWlasnyWzorzec());

            ustawienia.RodzajWydruku = RodzajWydruku.WgCechy;
            // Print by feature leaves both template fields empty, including the "wlasny.repx" set
            // just before.
            Assert.Equal("", ustawienia.Wzorzec);
            Assert.Equal("", ustawienia.WlasnyWzorzec);
            Assert.False(ustawienia.IsReadOnlyCechaWzorzec());
        }

        [Fact]
        public void SzablonyIKatalogMajaWartosciDomyslne()
        {
            var baza = new Baza();
            var ustawienia = baza.Module.Gm24DefsDokHan.GetGm24DefDokHan(baza.Definicja("FV"));

            // Before anything is set, the catalog default is "Projekty" and the invoice and
            // correction-image templates have fixed default names.
            Assert.Equal("Projekty", ustawienia.KatalogDomyslny);
            Assert.Equal("e-faktura", ustawienia.SzablonFakturyDomyslny);
            Assert.Equal("faktura korygująca", ustawienia.SzablonObrazuKorektyFakturyDomyslny);

            ustawienia.Katalog = "Sprzedaż";
            ustawienia.SzablonFaktury = "moja e-faktura";
            // Once Katalog and SzablonFaktury are set, their defaults read back the set values.
            // The invoice-correction template default follows the invoice template and also gives
            // "moja e-faktura".
            Assert.Equal("Sprzedaż", ustawienia.KatalogDomyslny);
            Assert.Equal("moja e-faktura", ustawienia.SzablonFakturyDomyslny);
            Assert.Equal("moja e-faktura", ustawienia.SzablonKorektyFakturyDomyslny);
            Assert.Equal("dokument", ustawienia.SzablonDokumentuDomyslny);
        }

        [Fact]
        public void SprzedazemJestDefinicjaBezPlanuSplatIDuplikatuWartosci()
        {
            var baza = new Baza();
            var fv = baza.Definicja("FV");
            // FV has neither PlanSplat nor DuplikatWartosci set, so it counts as a sale and its
            // invoice template stays editable.
            Assert.True(baza.Module.Gm24DefsDokHan.GetGm24DefDokHan(fv).Sprzedaz);
            Assert.False(baza.Module.Gm24DefsDokHan.GetGm24DefDokHan(fv).IsReadOnlySzablonFaktury());

            // Settings are fetched again after each flag change, so Sprzedaz and the read-only
            // state follow the definition's current flags. PlanSplat is cleared before
            // DuplikatWartosci is set, so each flag is checked on its own.
            fv.PlanSplat = true;
            Assert.False(baza.Module.Gm24DefsDokHan.GetGm24DefDokHan(fv).Sprzedaz);
            Assert.True(baza.Module.Gm24DefsDokHan.GetGm24DefDokHan(fv).IsReadOnlySzablonFaktury());
            fv.PlanSplat = false;
            fv.DuplikatWartosci = true;
            Assert.False(baza.Module.Gm24DefsDokHan.GetGm24DefDokHan(fv).Sprzedaz);
        }

        [Fact]
        public void SzablonDokumentuZalezyOdSprzedazyZgodyIKorekty()
        {
            var baza = new Baza();
            // Consent runs from 2026-01-01 to Date.MaxValid. The second contractor keeps the
            // default period and has no e-invoice consent.
            var zZgoda = baza.Kontrahent("ZG", "PL1", EFaktura.Elektroniczna, new FromTo(new Date(2026, 1, 1), Date.MaxValid));
            var bezZgody = baza.Kontrahent("BZ", "PL2");
            var dzien = new Date(2026, 6, 1);
            var szablony = baza.Module.Gm24DefsDokHan;

            // Documents dated 2026-06-01 for the consenting contractor get e-invoice templates.
            // The one dated 2025-12-31 falls before the consent period and gets the plain
            // "faktura", as do both documents of the contractor without consent. A PA document
            // gives an empty template.
            Assert.Equal("e-faktura", szablony.Szablon(baza.Dokument("FV", "1", zZgoda, dzien)));
            Assert.Equal("e-faktura korygująca", szablony.Szablon(baza.Dokument("FV", "2", zZgoda, dzien, korekta: true)));
            Assert.Equal("faktura", szablony.Szablon(baza.Dokument("FV", "3", zZgoda, new Date(2025, 12, 31))));
            Assert.Equal("faktura", szablony.Szablon(baza.Dokument("FV", "4", bezZgody, dzien)));
            Assert.Equal("faktura korygująca", szablony.Szablon(baza.Dokument("FV", "5", bezZgody, dzien, korekta: true)));
            Assert.Equal("", szablony.Szablon(baza.Dokument("PA", "6", zZgoda, dzien)));

            var pa = szablony.GetGm24DefDokHan(baza.Definicja("PA"));
            // With its own SzablonDokumentu set and PlanSplat switched on, PA gives "paragon" for
            // the same contractor and date.
            pa.SzablonDokumentu = "paragon";
            baza.Definicja("PA").PlanSplat = true;
            Assert.Equal("paragon", szablony.Szablon(baza.Dokument("PA", "7", zZgoda, dzien)));
        }
    }
}
