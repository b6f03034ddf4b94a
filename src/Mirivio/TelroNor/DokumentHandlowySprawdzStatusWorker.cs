/*
 * Checks the e-document status of each selected trade document, one document at a time. Check
 * first validates the whole selection. It then queries the service for each document by its
 * configured identifier and raises the stored status when the reply reports a higher one, using
 * DokHandloweSprawdzStatusWorker.EStatus for the mapping. All changes go through one transaction,
 * committed once at the end.
 */
using Mirivio.Business;
using Mirivio.Business.UI;
using Mirivio.Commands;
using Mirivio.Core;
using Mirivio.Handel;
using Mirivio.Tools;
using Mirivio.Types;
using System;
using System.Reflection;

namespace Mirivio.TelroNor
{
    public class DokumentHandlowySprawdzStatusWorker : ContextBase
    {
        private TelroNorModule module;
        private TelroNorService telroNorService;

        public DokumentHandlowySprawdzStatusWorker(Context context) : base(context)
        {

        }

        [Context(Required = true)]
        public IDokumentHandlowy[] Dokumenty { get; set; }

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

        [Action("e-dokumenty/&Sprawdź status zaznaczonych e-dokumentów", Priority = 30, Target = ActionTarget.ToolbarWithText, Mode = ActionMode.SingleSession | ActionMode.ConfirmSave, CommandShortcut = CommandShortcut.CtrlShiftS)]
        public void Check()
        {
            Tools.CheckLicence(Context.Session);
            // This validation loop runs before any service call. A single unsigned document, or
            // one whose status is not one of the two sent statuses, stops the whole action before
            // anything is queried or changed.
            foreach (IDokumentHandlowy iDok in Dokumenty)
            {
                var dokument = iDok as DokumentHandlowy;
                if (dokument.EDokumentInfo.Podpisany == false || (dokument.EDokumentInfo.Status != EDokumentStatus.WyslanoWeWlasnymZakresie && dokument.EDokumentInfo.Status != EDokumentStatus.WyslanoWZakresieKontrahenta))
                    throw new InvalidOperationException(CoreTools.TranslateFormat("Nie można sprawdzić statusu dla wszystkich zaznaczonych dokumentów: {0}.", dokument.ToString()));
            }

            try
            {
                using (ITransaction t = Context.Session.Logout(true))
                {
                    foreach (IDokumentHandlowy iDok in Dokumenty)
                    {
                        var dokument = iDok as DokumentHandlowy;
                        // The query filters by identifier only. Every date and transaction filter
                        // is switched off.
                        var xml = TelroNorService.GetSentDocumentsStatus(
                            Module.Config.Ogólne.Login,
                            Module.Config.Ogólne.Haslo, 
                            numer: "",
                            identyfikator: Module.Config.Ogólne.IdentyfikatorDokumentu(dokument),
                            synchronizacjaId: "",
                            dataUtworzenia_Od: null,
                            zAktualizacja_Do: false, 
                            dataUtworzenia_Do: null,
                            zDataOperacji: false, 
                            dataOperacji_Od: null,
                            zGmTransactionId: false,
                            dataGmTransactionId_Od: null,
                            zGmTransactionId_Do: false,
                            dataGmTransactionId_Do: null,
                            zId: false,
                            transactionId: null,
                            zId_Do: false
                        );
                        // Only the first status entry in the reply is used, even if the reply
                        // contains more than one.
                        var statusDokumentu = ResultDeserializer.GetStatusDokumentu(xml, 0);
                        if (statusDokumentu != null)
                        {
                            var status = DokHandloweSprawdzStatusWorker.EStatus(statusDokumentu.Status);
                            // The same forward-only rule as the period check applies: an equal or
                            // lower reported status is ignored.
                            if (status > dokument.EDokumentInfo.Status)
                            {
                                Date data = Date.Today;
                                // Falls back to today when the date in the reply is missing or
                                // unparsable.
                                if (DateTime.TryParse(statusDokumentu.Status.Data, out var date))
                                    data = new Date(date);
                                dokument.EDokumentInfo.StatusData = data;
                                dokument.EDokumentInfo.Status = status;
                                // The ChangeInfos entry records both the new status and its date.
                                dokument.Session.ChangeInfos.Add(dokument, ChangeInfoType.Modification, $"Zmiana statusu e-dokumentu na: {status}, zmiana w archiwum: {data}");
                            }
                        }
                    }
                    // The commit happens once, after every document has been queried. A failure
                    // partway through the loop discards all status updates made earlier in this
                    // run.
                    t.CommitUI();
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public static bool IsVisibleCheck(Context context)
        {
            return Gm24LicenceService.IsAddinLicence(context.Session);
        }
    }
}
