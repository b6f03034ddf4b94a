/*
 * Refreshes the e-document status of trade documents over a chosen date range. Check asks the
 * service for sent-document statuses between WParams.From and WParams.To. For each entry returned,
 * it finds the local document by its identifier, using the configured identifier kind. It raises
 * the document's status when the reported status is higher and records a change note. All updates
 * share one transaction, committed through CommitUI. EStatus, the mapping from service code to
 * status, is also used by DokumentHandlowySprawdzStatusWorker.
 */
using Mirivio.Business;
using Mirivio.Business.UI;
using Mirivio.Commands;
using Mirivio.Handel;
using Mirivio.Tools;
using Mirivio.Types;
using System;
using System.Reflection;

namespace Mirivio.TelroNor
{
    public class DokHandloweSprawdzStatusWorker : ContextBase
    {
        private TelroNorModule module;
        private TelroNorService telroNorService;

        public DokHandloweSprawdzStatusWorker(Context context) : base(context)
        {

        }

        TelroNorModule Module
        {
            get
            {
                if (module == null)
                    module = TelroNorModule.GetInstance(Context);
                return module;
            }
        }

        TelroNorService TelroNorService
        { 
            get{
                if (telroNorService == null)
                    telroNorService = new TelroNorService(Module.Config.Ogólne.Konto);
                return telroNorService;
            }
        }


        /// <summary>
        /// The framework fills Params from the action's parameter form. Its From and To properties
        /// turn the chosen range into whole-day DateTime bounds.
        /// </summary>
        [Context]
        public WParams Params { get; set; }


        [Action("e-dokumenty/Sprawdź status e-dokumentów w &okresie", Priority = 40, Target = ActionTarget.ToolbarWithText, CommandShortcut = CommandShortcut.CtrlShiftO)]
        public void Check()
        {
            Tools.CheckLicence(Context.Session);
            try
            {
                // Only the two date bounds from Params are passed as values. Number, identifier
                // and sync id are empty, and the transaction filters are null or off.
                var xml = TelroNorService.GetSentDocumentsStatus(
                    Module.Config.Ogólne.Login, 
                    Module.Config.Ogólne.Haslo, 
                    numer:"",
                    identyfikator:"",
                    synchronizacjaId: "",
                    dataUtworzenia_Od: Params.From,
                    zAktualizacja_Do: true,
                    dataUtworzenia_Do: Params.To,
                    zDataOperacji: true,
                    dataOperacji_Od: null,
                    zGmTransactionId: false,
                    dataGmTransactionId_Od: null,
                    zGmTransactionId_Do: false,
                    dataGmTransactionId_Do: null,
                    zId: false,
                    transactionId: null,
                    zId_Do: false);
                var statusyDokumentow = ResultDeserializer.GetStatusyDokumentow(xml);
                // The entries are only counted here. Inside the loop each one is read again from
                // the raw xml by index, so the index i must match the position in the Dokument
                // array.
                if (statusyDokumentow != null && statusyDokumentow.Dokument != null && statusyDokumentow.Dokument.Length > 0)
                {
                    var handel = HandelModule.GetInstance(Params.Session);

                    using (ITransaction t = Params.Session.Logout(true))
                    {
                        for (int i = 0; i < statusyDokumentow.Dokument.Length; i++)
                        {
                            var statusDokumentu = ResultDeserializer.GetStatusDokumentu(xml, i);
                            if (statusDokumentu != null)
                            {
                                var status = EStatus(statusDokumentu.Status);
                                // The lookup follows RodzajIdentyfikatoraDokumentu. A malformed or
                                // unknown identifier gives null, and that entry is skipped.
                                var dokument = Module.Config.Ogólne.DokumentWgIdentyfikatora(handel, statusDokumentu.Identyfikator);

                                // Only a strictly higher status is written, so an equal or lower
                                // reported status never moves a document back.
                                if (dokument != null && status > dokument.EDokumentInfo.Status)
                                {
                                    Date data = Date.Today;
                                    // A missing or unparsable status date falls back to today.
                                    if (DateTime.TryParse(statusDokumentu.Status.Data, out var date))
                                        data = new Date(date);
                                    dokument.EDokumentInfo.StatusData = data;
                                    dokument.EDokumentInfo.Status = status;
                                    dokument.Session.ChangeInfos.Add(dokument, ChangeInfoType.Modification, $"Zmiana statusu e-dokumentu na: {status}, zmiana w archiwum: {data}");
                                }
                            }
                        }
                        // All updates are saved together after the loop. If any entry throws, the
                        // using block disposes of the transaction without committing it.
                        t.CommitUI();
                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps the service code to EDokumentStatus. "01" to "05" map in order to the five listed
        /// statuses. Any other code, such as "06", an empty string or null, gives BrakInformacji.
        /// </summary>
        internal static EDokumentStatus EStatus(StatusyDokumentowDokumentStatus statusyDokumentowDokumentStatus)
        {
            EDokumentStatus status = EDokumentStatus.BrakInformacji;
            switch (statusyDokumentowDokumentStatus.Kod)
            {
                case "01":
                    status = EDokumentStatus.WyslanoWeWlasnymZakresie;
                    break;
                case "02":
                    status = EDokumentStatus.OdebranoWeWlasnymZakresie;
                    break;
                case "03":
                    status = EDokumentStatus.WyslanoWZakresieKontrahenta;
                    break;
                case "04":
                    status = EDokumentStatus.OdebranoWZakresieKontrahenta;
                    break;
                case "05":
                    status = EDokumentStatus.Zaakceptowany;
                    break;
            }
            return status;
        }

        public static bool IsVisibleCheck(Context context)
        {
            return Gm24LicenceService.IsAddinLicence(context.Session);
        }


        public class WParams : ContextBase
        {
            /// <summary>
            /// The default range is the single day before today.
            /// </summary>
            private FromTo okresOperacji = FromTo.Day(Date.Today.AddDays(-1));

            public WParams(Context cx) : base(cx) { }

            public FromTo OkresOperacji
            {
                get { return okresOperacji; }
                set { okresOperacji = value; }
            }

            /// <summary>
            /// From is midnight at the start of the first day, and To is 23:59:59 on the last day.
            /// For example, a range from day D to day E runs from D 00:00:00 to E 23:59:59.
            /// </summary>
            internal DateTime From => new DateTime(OkresOperacji.From.Year, OkresOperacji.From.Month, OkresOperacji.From.Day);
            internal DateTime To => new DateTime(OkresOperacji.To.Year, OkresOperacji.To.Month, OkresOperacji.To.Day, 23, 59, 59);

        }
    }
}
