/*
 * Checks the Ogolne configuration. Values are shared by sessions of one database but not across
 * databases. The GM24 definitions view lists only the schema added here. A document identifier
 * round-trips for each identifier kind, and the archiving mode controls the identifier feature
 * field. The test also covers which features are offered for that field and the PIN requirement.
 */
using System.Linq;
using Mirivio.Business;
using Mirivio.Core;
using Mirivio.Handel;
using Mirivio.TelroNor.UI;
using Mirivio.Types;
using Xunit;

namespace Mirivio.TelroNor.Tests
{
    public class KonfiguracjaTests
    {
        [Fact]
        public void KonfiguracjaJestWspolnaDlaSesjiJednejBazy()
        {
            var baza = new Baza();
            baza.Ogolne.Login = "firma";
            baza.Ogolne.Konto = RodzajKontaKIR.Produkcyjne;
            baza.Ogolne.ZachowacPliki = ZachowacPliki.Wysłane;

            // A second session from the same login reads the configuration through TelroNorModule,
            // and no Session.Save runs before it, yet the values set through the first Baza are
            // visible.
            var inna = TelroNorModule.GetInstance(baza.Login.CreateSession(false, false)).Config.Ogólne;

            Assert.Equal("firma", inna.Login);
            Assert.Equal(RodzajKontaKIR.Produkcyjne, inna.Konto);
            Assert.Equal(ZachowacPliki.Wysłane, inna.ZachowacPliki);
            // A separate Baza starts with an empty login, so the sharing covers only one database.
            Assert.Equal("", new Baza().Ogolne.Login);
        }

        [Fact]
        public void DefinicjeGM24KonfiguracjiPokazujaSchematyGM24()
        {
            var baza = new Baza();
            var schemat = new DefXmlNagGM24 { Nazwa = "GM24 własny" };
            CoreModule.GetInstance(baza.Session).DefsXmlNag.AddRow(schemat);

            // Definicje is read after the schema is added, and the view must contain exactly that
            // one row and offer only DefXmlNagGM24 as the type of new rows.
            var widok = new ConfigTelroNorExtender { Session = baza.Session }.Definicje();

            Assert.Same(schemat, Assert.Single(widok.Cast<DefXmlNag>()));
            Assert.Equal(typeof(DefXmlNagGM24), Assert.Single(widok.NewRows).RowType);
        }

        [Theory]
        [InlineData(RodzajIdentyfikatoraDokumentu.Id)]
        [InlineData(RodzajIdentyfikatoraDokumentu.Guid)]
        [InlineData(RodzajIdentyfikatoraDokumentu.Numer)]
        public void IdentyfikatorDokumentuProwadziZPowrotemDoDokumentu(RodzajIdentyfikatoraDokumentu rodzaj)
        {
            var baza = new Baza();
            // A first document is created so the target is not the only one, and the lookup must
            // choose the second.
            baza.Dokument("FV", "FV/1/2026", null, Date.Today);
            var dokument = baza.Dokument("FV", "FV/2/2026", null, Date.Today);
            baza.Ogolne.RodzajIdentyfikatoraDokumentu = rodzaj;

            var identyfikator = baza.Ogolne.IdentyfikatorDokumentu(dokument);

            // Id gives the document's ID as text, Guid its Guid, and Numer its full number, here
            // "FV/2/2026"; the same string must lead back to that document, and an unknown one to
            // null.
            Assert.Equal(rodzaj == RodzajIdentyfikatoraDokumentu.Id ? dokument.ID.ToString()
                : rodzaj == RodzajIdentyfikatoraDokumentu.Guid ? dokument.Guid.ToString() : "FV/2/2026", identyfikator);
            Assert.Same(dokument, baza.Ogolne.DokumentWgIdentyfikatora(HandelModule.GetInstance(baza.Session), identyfikator));
            Assert.Null(baza.Ogolne.DokumentWgIdentyfikatora(HandelModule.GetInstance(baza.Session), "nieznany"));
        }

        [Fact]
        public void ArchiwizacjaInnaNizPoZaimportowaniuCzysciCecheIdentyfikatora()
        {
            var ogolne = new Baza().Ogolne;
            ogolne.ArchiwizacjaDokumentow = ArchiwizacjaDokumentow.PoZaimportowaniu;
            ogolne.CechaIdentyfikatoraDokumentuObcego = "GM24ID";

            // Setting PoZaimportowaniu again keeps the feature name and leaves the field editable.
            ogolne.ArchiwizacjaDokumentow = ArchiwizacjaDokumentow.PoZaimportowaniu;
            Assert.Equal("GM24ID", ogolne.CechaIdentyfikatoraDokumentuObcego);
            Assert.False(ogolne.IsReadOnlyCechaIdentyfikatoraDokumentuObcego());
            Assert.True(ogolne.MoznaArchiwizowacPobranePrzyZatwierdzaniu);

            // Any other mode, here PoPobraniu, clears the feature name to "" and makes the field
            // read-only.
            ogolne.ArchiwizacjaDokumentow = ArchiwizacjaDokumentow.PoPobraniu;
            Assert.Equal("", ogolne.CechaIdentyfikatoraDokumentuObcego);
            Assert.True(ogolne.IsReadOnlyCechaIdentyfikatoraDokumentuObcego());
            Assert.True(ogolne.MoznaArchiwizowacPobranePrzyPobraniu);
        }

        [Fact]
        public void ListaCechIdentyfikatoraToPusteICechyTekstoweDokumentow()
        {
            var baza = new Baza();
            var cechy = BusinessModule.GetInstance(baza.Session).FeatureDefs;
            // Of the three features, only GM24ID qualifies: Kwota is on the right table but has a
            // decimal type, and Opiekun belongs to another table.
            cechy.AddRow(new FeatureDefinition { TableName = "DokHandlowe", Name = "GM24ID" });
            cechy.AddRow(new FeatureDefinition { TableName = "DokHandlowe", Name = "Kwota", FeatureType = typeof(decimal) });
            cechy.AddRow(new FeatureDefinition { TableName = "Kontrahenci", Name = "Opiekun" });

            // The list starts with an empty entry, followed by the qualifying feature names.
            Assert.Equal(new[] { "", "GM24ID" }, baza.Ogolne.GetListCechaIdentyfikatoraDokumentuObcego());
        }

        [Fact]
        public void WymaganiePinuJestDomyslnieWlaczone()
        {
            var ogolne = new Baza().Ogolne;
            Assert.True(ogolne.WymaganiePinu);

            ogolne.WymaganiePinu = false;

            Assert.False(ogolne.WymaganiePinu);
            // After Ogolne is set to false, reading WymaganiePinu through the OgólneLeaf cast
            // still gives true, so the two reads keep separate values.
            Assert.True(((TelroNorModule.ConfigNode.OgólneLeaf)ogolne).WymaganiePinu);
        }
    }
}
