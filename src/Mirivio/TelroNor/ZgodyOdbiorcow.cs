/*
 * Turns each recipient-consent event (a grant, a revocation or an update) into one uniform record
 * with the counterparty, the recipient, an effective date and an operation label, and groups such
 * records for a message. Each constructor takes its date from a different source. Only the
 * revocation path handles missing parameters, by using today's date. ZgodyOdbiorcow keeps the
 * message id and a list that callers fill with these records.
 */
using System;
using System.Collections.Generic;
using Mirivio.CRM;

namespace Mirivio.TelroNor {
    public class ZgodaOdbiorcy {
        private readonly Kontrahent _kontrahent;
        private readonly UdzielenieZgodyDef _zgoda;
        private readonly OdwolanieZgodyDef _odwolanie;
        private readonly AktualizacjaZgodyDef _aktualizacja;
        private readonly OdbiorcaDef _odbiorca;
        private readonly DateTime _data;
        private readonly string _operacja;

        /// <summary>
        /// Requires Zgoda and Zgoda.Parametry to be non-null, since both are dereferenced without a
        /// check; the date is the grant's DataUdzielenia.
        /// </summary>
        public ZgodaOdbiorcy(Kontrahent Kontrahent, UdzielenieZgodyDef Zgoda) {
            _kontrahent = Kontrahent;
            _zgoda = Zgoda;
            _odbiorca = Zgoda.Odbiorca;
            _data = Zgoda.Parametry.DataUdzielenia;
            _operacja = "Udzielenie";
        }

        public ZgodaOdbiorcy(Kontrahent Kontrahent, OdwolanieZgodyDef Odwolanie) {
            _kontrahent = Kontrahent;
            _odwolanie = Odwolanie;
            _odbiorca = Odwolanie.Odbiorca;
            // A revocation without parameters gets DateTime.Today, which is the local date at
            // midnight.
            _data = Odwolanie.Parametry == null ? DateTime.Today : Odwolanie.Parametry.DataOdwolania;
            _operacja = "Odwołanie";
        }

        public ZgodaOdbiorcy(Kontrahent Kontrahent, AktualizacjaZgodyDef Aktualizacja) {
            _kontrahent = Kontrahent;
            _aktualizacja = Aktualizacja;
            _odbiorca = Aktualizacja.Odbiorca;
            // For an update the date comes from DataWypelnienia on the update itself, not from a
            // parameters object.
            _data = Aktualizacja.DataWypelnienia;
            _operacja = "Aktualizacja";
        }

        public Kontrahent Kontrahent {
            get { return _kontrahent; }
        }

        public OdbiorcaDef Odbiorca {
            get { return _odbiorca; }
        }

        public DateTime Data {
            get { return _data; }
        }

        public string Operacja {
            get { return _operacja; }
        }

        /// <summary>
        /// A null Kontrahent is accepted by every constructor, and this property then reports the
        /// consent as unmatched.
        /// </summary>
        public bool Rozpoznana {
            get { return _kontrahent != null; }
        }
    }

    public class ZgodyOdbiorcow {
        private readonly string _messageId;
        /// <summary>
        /// Starts empty and is returned directly by Zgody, so entries added by callers go into this
        /// same list.
        /// </summary>
        private List<ZgodaOdbiorcy> _zgody = new List<ZgodaOdbiorcy>();

        public ZgodyOdbiorcow(string MessageId) {
            _messageId = MessageId;
        }

        public List<ZgodaOdbiorcy> Zgody {
            get { return _zgody; }
        }
    }
}
