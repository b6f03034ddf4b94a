/*
 * Covers the GM24 settings kept per contractor. They are created through KontrahentGm24Extender,
 * the chosen delivery mode drives the password, the mode code and which modes are offered, and the
 * GM24 flag sets the contractor's EFaktura. Gm24Kontrahent.Proxy supplies values from the
 * contractor alone when settings are missing and rejects some combinations.
 */
using System;
using Mirivio.Core;
using Mirivio.TelroNor.UI;
using Xunit;

namespace Mirivio.TelroNor.Tests
{
    public class KontrahenciTests
    {
        [Fact]
        public void RozszerzenieKontrahentaTworzyUstawieniaGM24ZHaslemDoLinku()
        {
            var baza = new Baza();
            var kontrahent = baza.Kontrahent("ABC", "PL5260001246");
            var rozszerzenie = new KontrahentGm24Extender { Session = baza.Session, Kontrahent = kontrahent };

            // Reading KontrahentGm24 creates the settings row, and the same instance is then found
            // through WgKontrahent.
            var ustawienia = rozszerzenie.KontrahentGm24;
            ustawienia.WysylkaDokumentow = WysylkaDokumentow.Link;
            ustawienia.Haslo = "tajne";

            Assert.Same(ustawienia, baza.Module.Gm24Kontrahenci.WgKontrahent[kontrahent]);
            Assert.Equal("ABC", ustawienia.ToString());
            Assert.Equal("tajne", rozszerzenie.KontrahentGm24.Haslo);
            // The underlying row holds a value different from the password given, while reading
            // through the settings or the extender returns the original.
            Assert.NotEqual("tajne", ((TelroNorModule.Gm24KontrahentRow)ustawienia).Haslo);
            // Link gives the code "02" and Załącznik gives "01", as the check after the switch
            // shows.
            Assert.Equal("02", ustawienia.WysylkaDokumentowKod);
            Assert.False(rozszerzenie.IsVisible());

            ustawienia.WysylkaDokumentow = WysylkaDokumentow.Załącznik;

            // Switching away from Link clears the password to "".
            Assert.Equal("", ustawienia.Haslo);
            Assert.Equal("01", ustawienia.WysylkaDokumentowKod);
        }

        [Fact]
        public void FlagaGM24UstawiaEFaktureIWysylkeKontrahenta()
        {
            var baza = new Baza();
            var kontrahent = baza.Kontrahent("ABC", "PL5260001246");
            var ustawienia = baza.Module.Gm24Kontrahenci.GetGm24Kontrahent(kontrahent);
            // Before the flag is set, all three modes are offered and both the password and
            // WysylkaXml are read-only.
            Assert.Equal(new[] { WysylkaDokumentow.Brak, WysylkaDokumentow.Załącznik, WysylkaDokumentow.Link }, ustawienia.GetListWysylkaDokumentow());
            Assert.True(ustawienia.IsReadOnlyHaslo());
            Assert.True(ustawienia.IsReadOnlyWysylkaXml());

            // Setting the flag writes Elektroniczna to the contractor, moves the mode to
            // Załącznik, drops Brak from the list and makes the password editable.
            ustawienia.eFakturaGM24 = true;

            Assert.Equal(EFaktura.Elektroniczna, kontrahent.EFaktura);
            Assert.Equal(WysylkaDokumentow.Załącznik, ustawienia.WysylkaDokumentow);
            Assert.Equal(new[] { WysylkaDokumentow.Załącznik, WysylkaDokumentow.Link }, ustawienia.GetListWysylkaDokumentow());
            Assert.False(ustawienia.IsReadOnlyHaslo());
        }

        [Fact]
        public void ProxyBezUstawienGM24WynikaZEFakturyKontrahenta()
        {
            var baza = new Baza();
            var zZgoda = baza.Kontrahent("ZG", "PL1", EFaktura.Elektroniczna);
            var bezZgody = baza.Kontrahent("BZ", "PL2");

            // With null settings the proxy reports Empty and derives the mode from EFaktura:
            // Elektroniczna gives Załącznik with "01", and none gives Brak with "".
            var proxy = new Gm24Kontrahent.Proxy(zZgoda, null);
            Assert.True(proxy.Empty);
            Assert.Equal(WysylkaDokumentow.Załącznik, proxy.WysylkaDokumentow);
            Assert.Equal("01", proxy.WysylkaDokumentowKod);
            Assert.Equal(WysylkaDokumentow.Brak, new Gm24Kontrahent.Proxy(bezZgody, null).WysylkaDokumentow);
            Assert.Equal("", new Gm24Kontrahent.Proxy(bezZgody, null).WysylkaDokumentowKod);

            var ustawienia = baza.Module.Gm24Kontrahenci.GetGm24Kontrahent(bezZgody);
            ustawienia.WysylkaDokumentow = WysylkaDokumentow.Link;
            ustawienia.WysylkaXml = true;
            // With settings the proxy reports their Link mode, "02" and WysylkaXml, and
            // eFakturaGM24 stays false for this contractor.
            var pelny = new Gm24Kontrahent.Proxy(bezZgody, ustawienia);
            Assert.Equal(WysylkaDokumentow.Link, pelny.WysylkaDokumentow);
            Assert.Equal("02", pelny.WysylkaDokumentowKod);
            Assert.True(pelny.WysylkaXml);
            Assert.False(pelny.eFakturaGM24);

            // Pairing zZgoda with settings obtained for bezZgody throws InvalidOperationException,
            // and a null contractor throws ArgumentNullException.
            Assert.Throws<InvalidOperationException>(() => new Gm24Kontrahent.Proxy(zZgoda, ustawienia));
            Assert.Throws<ArgumentNullException>(() => new Gm24Kontrahent.Proxy(null, ustawienia));
        }
    }
}
