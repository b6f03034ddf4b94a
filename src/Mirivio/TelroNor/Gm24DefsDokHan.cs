/*
 * Finds the GM24 settings row for a trade document definition and chooses the template name for a
 * document. GetGm24DefDokHan returns the existing row or adds a new one in its own committed
 * transaction. Szablon reads that row without creating it and picks a template from the sale flag,
 * the contractor's e-invoice setting and the correction flag.
 */
using System;
using System.Linq;
using Mirivio.Business;
using Mirivio.Handel;
using Mirivio.CRM;

namespace Mirivio.TelroNor
{
    public class Gm24DefsDokHan : TelroNorModule.Gm24DefDokHanTable
    {
        public Gm24DefDokHan GetGm24DefDokHan(DefDokHandlowego Definicja)
        {
            Gm24DefDokHan dd = WgDefinicja[Definicja];
            if (dd == null)
            {

                // The new row is added and committed in its own transaction before it is returned.
                using (ITransaction t = Definicja.Session.Logout(true))
                {
                    dd = new Gm24DefDokHan()
                    {
                        Definicja = Definicja
                    };
                    AddRow(dd);
                    t.Commit();
                }
            }
            return dd;
        }

        public string Szablon(DokumentHandlowy Row)
        {
            string result = string.Empty;
            // If the definition has no row, the result is an empty string.
            Gm24DefDokHan dd = Module.Gm24DefsDokHan.WgDefinicja[Row.Definicja];
            if (dd != null)
            {
                result = dd.SzablonDokumentuDomyslny;
                if (dd.Sprzedaz)
                {
                    // For example, a sale to a contractor whose EFaktura is Elektroniczna and
                    // whose EFakturaOkres contains the document date gets the invoice template, or
                    // the correction invoice template for a correction. Other sales get the
                    // matching image template, and non-sale documents keep the default template.
                    if (Row.Kontrahent != null && Row.Kontrahent.EFaktura == Core.EFaktura.Elektroniczna && Row.Kontrahent.EFakturaOkres.Contains(Row.Data))
                    {
                        if (Row.Korekta) 
                        {
                            result = dd.SzablonKorektyFakturyDomyslny;
                        }
                        else
                        {
                            result = dd.SzablonFakturyDomyslny;
                        }
                    }

                    else if (Row.Korekta)
                    { 
                        result = dd.SzablonObrazuKorektyFakturyDomyslny; 
                    }
                    else
                    {
                        result = dd.SzablonObrazuFakturyDomyslny;
                    }
                }
 
            }
            return result;
        }
    }
}
