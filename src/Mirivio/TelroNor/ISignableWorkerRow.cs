/*
 * Provides a toolbar action that signs and sends the focused trade document by wrapping it as a
 * one-element batch for the table-level worker, together with the rule that decides when the
 * action is shown.
 */
using Mirivio.Business;
using Mirivio.Commands;
using Mirivio.Core;
using Mirivio.Handel;

namespace Mirivio.TelroNor
{
    public class ISignableWorkerRow : ContextBase
    {
        public ISignableWorkerRow(Context context) : base(context)
        {

        }

        #region Web API Ctrl
        [Context]
        public DokumentHandlowy SignedRow { get; set; }
        #endregion

        #region Procedury wykonawcze

        [Action("Podpisz i wyślij dokument",
            Priority = 4,
            Target = ActionTarget.ToolbarWithText,
            Mode = ActionMode.ReadOnlyFocusRow | ActionMode.Progress | ActionMode.SingleSession | ActionMode.SingleSessionWeakReference | ActionMode.OnceOpened,
            CommandShortcut =  KeyboardModifiers.FullShift + Key.W)]
        public object ExecRow()
        {
            ISignableWorkerTable view = new ISignableWorkerTable(Context);
            view.SignedRows = new DokumentHandlowy[] { SignedRow };
            return view.ExecTable();
        }

        /// <summary>
        /// Hidden without the add-in licence, and for documents that lack a contractor, are not
        /// approved, are already signed or are not in the unsent status. Also hidden when the
        /// definition has no Gm24 entry, no data schema, or a blocked schema. Unless all documents
        /// may be sent, the contractor must take electronic invoices in a period covering the
        /// document date. Finally it mirrors FileSigner's signing rule: all documents, or
        /// e-invoices classified as Faktura.
        /// </summary>
        public bool IsVisibleExecRow()
        {
            if (!Gm24LicenceService.IsAddinLicence(Context.Session)) return false;
            if (SignedRow.Kontrahent == null || !SignedRow.Zatwierdzony || SignedRow.EDokumentInfo.Podpisany || SignedRow.EDokumentInfo.Status != EDokumentStatus.Niewysłane)
            {
                return false;
            }
            TelroNorModule Module = TelroNorModule.GetInstance(SignedRow);
            Gm24DefDokHan dodef = Module.Gm24DefsDokHan.WgDefinicja[SignedRow.Definicja];
            if (dodef == null || dodef != null && dodef.SchematDanych == null || (dodef != null && dodef.SchematDanych != null && dodef.SchematDanych.Blokada))
            {
                return false;
            }
            if (!Module.Config.Ogólne.WysylkaWszystkichDokumentow)
            {
                if (SignedRow.Kontrahent == null || SignedRow.Kontrahent.EFaktura != EFaktura.Elektroniczna || !SignedRow.Kontrahent.EFakturaOkres.Contains(SignedRow.Data))
                {
                    return false;
                }
            }
            return Module.Config.Ogólne.PodpisywanieDokumentow == PodpisywanieDokumentow.Wszystkie || Module.Config.Ogólne.PodpisywanieDokumentow == PodpisywanieDokumentow.eFaktury && FileSigner.Rodzaj(SignedRow, dodef) == EDokumentRodzaj.Faktura;
        }
        #endregion

    }
}
