/*
 * Holds the GM24 delivery settings for each contractor. Gm24Kontrahenci returns or creates the row
 * for a contractor. Gm24Kontrahent adds typed rules over the stored fields: the password is stored
 * encrypted, moving the delivery mode away from Link clears the password, and setting eFakturaGM24
 * sets both the contractor's EFaktura and a matching delivery mode. Proxy answers the same
 * questions for a contractor that may have no row yet, deriving defaults from the contractor
 * itself.
 */
using System;
using Mirivio.Business;
using Mirivio.Types;
using Mirivio.Tools;

namespace Mirivio.TelroNor
{
    public class Gm24Kontrahenci : TelroNorModule.Gm24KontrahentTable
    {
        public Gm24Kontrahent GetGm24Kontrahent(CRM.Kontrahent Kontrahent)
        {
            Gm24Kontrahent k = WgKontrahent[Kontrahent];
            if (k == null)
            {

                // The row is added and committed in a separate transaction, so it exists before
                // the caller uses it.
                using (ITransaction t = Kontrahent.Session.Logout(true))
                {
                    k = new Gm24Kontrahent()
                    {
                        Kontrahent = Kontrahent
                    };
                    AddRow(k);
                    t.Commit();
                }
            }
            return k;
        }
    }
    
    public class Gm24Kontrahent : TelroNorModule.Gm24KontrahentRow
    {
        public override string ToString()
        {
            if (Kontrahent == null)
                return string.Empty;
            return Kontrahent.ToString();
        }

        public string Haslo
        {
            // The stored value is encrypted text. This property always returns and accepts the
            // plain form.
            get { return Business.App.Coder.Decrypt(base.Haslo, string.Empty); }
            
            set { base.Haslo = Business.App.Coder.Encrypt(value, string.Empty); }
        }

        public new WysylkaDokumentow WysylkaDokumentow
        {
            get
            {
                return base.WysylkaDokumentow;
            }
            set
            {
                base.WysylkaDokumentow = value;
                // Any mode other than Link clears the password. For example, switching to
                // Załącznik erases a previously stored password.
                if (value != WysylkaDokumentow.Link)
                    Haslo = string.Empty;
            }
        }

        public string WysylkaDokumentowKod
        {
            get
            {
                // Service codes: Załącznik gives "01", Link gives "02", and any other mode gives
                // an empty string.
                switch (this.WysylkaDokumentow)
                {
                    case WysylkaDokumentow.Załącznik:
                        return "01";
                    case WysylkaDokumentow.Link:
                        return "02";

                    default:
                        return string.Empty;
                }
            }
        }

        public bool eFakturaGM24
        {
            get
            {
                return Kontrahent != null && Kontrahent.EFaktura == Core.EFaktura.Elektroniczna;
            }
            set
            {
                // True sets Elektroniczna and Załącznik. False sets Brak for both, and through the
                // WysylkaDokumentow setter this also clears the password.
                Kontrahent.EFaktura = value ? Core.EFaktura.Elektroniczna : Core.EFaktura.Brak;
                WysylkaDokumentow = value ? WysylkaDokumentow.Załącznik : WysylkaDokumentow.Brak;
            }
        }

        public WysylkaDokumentow[] GetListWysylkaDokumentow()
        {
            // Brak is offered only when the contractor is not an e-invoice recipient, so an
            // e-invoice contractor must keep a delivery mode.
            if (eFakturaGM24)
                return new WysylkaDokumentow[] { WysylkaDokumentow.Załącznik, WysylkaDokumentow.Link };
            else
                return new WysylkaDokumentow[] { WysylkaDokumentow.Brak, WysylkaDokumentow.Załącznik, WysylkaDokumentow.Link };
        }

        public bool IsReadOnlyWysylkaXml()
        {
            // With delivery set to Brak, both the XML option and the password are read-only.
            return WysylkaDokumentow == TelroNor.WysylkaDokumentow.Brak;
        }

        public bool IsReadOnlyHaslo()
        {
            return WysylkaDokumentow == TelroNor.WysylkaDokumentow.Brak;
        }

        /// <summary>
        /// A read-only view that combines a contractor with its optional GM24 row. The constructor
        /// rejects a null contractor and a row that belongs to another contractor.
        /// </summary>
        public class Proxy
        {
            readonly Gm24Kontrahent _gm24Kontrahent;
            readonly CRM.Kontrahent _kontrahent;

            public Proxy(CRM.Kontrahent Kontrahent, Gm24Kontrahent Gm24Kontrahent)
            {
                if (Kontrahent == null)
                    throw new ArgumentNullException("Kontrahent");

                if (Gm24Kontrahent != null && Kontrahent != Gm24Kontrahent.Kontrahent)
                    throw new InvalidOperationException(CoreTools.Translate("Niepoprawny kontrahent."));

                _kontrahent = Kontrahent;
                _gm24Kontrahent = Gm24Kontrahent;
            }

            public CRM.Kontrahent Kontrahent
            { get { return _kontrahent; } }

            public WysylkaDokumentow WysylkaDokumentow
            {
                get
                {
                    // With no row, the result is Brak unless the contractor is an e-invoice
                    // recipient, in which case it is Załącznik. This matches what the eFakturaGM24
                    // setter would store.
                    if (!Empty)
                        return _gm24Kontrahent.WysylkaDokumentow;
                    if (!eFakturaGM24)
                        return TelroNor.WysylkaDokumentow.Brak;
                    else
                        return TelroNor.WysylkaDokumentow.Załącznik;
                }
            }

            public string WysylkaDokumentowKod
            {
                get
                {
                    if (!Empty)
                        return _gm24Kontrahent.WysylkaDokumentowKod;
                    // Without a row, "01" mirrors the Załącznik default above.
                    if (!eFakturaGM24)
                        return string.Empty;
                    else
                        return "01";
                }
            }
            
            public bool WysylkaXml
            {
                get
                {
                    if (!Empty)
                        return _gm24Kontrahent.WysylkaXml;
                    // Sending XML defaults to off when there is no row.
                    return false;
                }
            }

            public bool eFakturaGM24
            {
                get
                {
                    if (!Empty)
                        return _gm24Kontrahent.eFakturaGM24;
                    else
                        return Kontrahent.EFaktura == Core.EFaktura.Elektroniczna;
                }
            }

            public bool Empty
            {
                get
                {
                    return _gm24Kontrahent == null;
                }
            }
        }
    } 
}
