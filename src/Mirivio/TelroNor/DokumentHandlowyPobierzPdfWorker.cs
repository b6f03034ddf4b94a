/*
 * Opens the archived image of one trade document. Pobierz fetches the PDF bytes from the service
 * using the document's configured identifier. It saves them under a random name in the temp folder
 * and, on Windows only, opens the file with the default handler. IsVisiblePobierz limits the
 * action to licensed sessions and to stored documents whose status is WyslanoWZakresieKontrahenta
 * or Zaakceptowany.
 */
using Mirivio.Business;
using Mirivio.Business.UI;
using Mirivio.Commands;
using Mirivio.Handel;
using Mirivio.Tools;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;


namespace Mirivio.TelroNor
{
    public class DokumentHandlowyPobierzPdfWorker : ContextBase
    {
        private TelroNorModule module;
        private TelroNorService telroNorService;

        public DokumentHandlowyPobierzPdfWorker(Context context) : base(context)
        {

        }

        [Context(Required = true)]
        public DokumentHandlowy Dokument { get; set; }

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

        [Action("Pokaż dokument w archiwum", Priority = 30, Target = ActionTarget.ToolbarWithText, Mode = ActionMode.ConfirmSave | ActionMode.Edit, CommandShortcut = CommandShortcut.CtrlShiftG)]
        public void Pobierz()
        {
            Tools.CheckLicence(Context.Session);
            var pdf = TelroNorService.GetDocumentImage(Module.Config.Ogólne.Login, Module.Config.Ogólne.Haslo, Module.Config.Ogólne.IdentyfikatorDokumentu(Dokument));
            // The random name has its extension replaced by ".pdf", so each call writes a new
            // file. Nothing here deletes these files afterwards.
            var filename = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + ".pdf");
            File.WriteAllBytes(filename, pdf);
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                Process.Start(new ProcessStartInfo("cmd", $"/c start \"\" \"{filename}\""));
        }

        public bool IsVisiblePobierz()
        {
            return Gm24LicenceService.IsAddinLicence(Dokument.Session) && Dokument.EDokumentInfo.Archiwum == EDokumentArchiwum.Przechowywany && (Dokument.EDokumentInfo.Status == EDokumentStatus.WyslanoWZakresieKontrahenta || Dokument.EDokumentInfo.Status == EDokumentStatus.Zaakceptowany);
        }
    }
}
