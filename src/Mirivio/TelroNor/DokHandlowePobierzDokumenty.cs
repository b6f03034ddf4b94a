/*
 * Downloads received documents from the TelroNor service into the configured folder and
 * acknowledges them. Pobierz fetches the list as XML and deserializes it. It writes each document
 * as XML, PDF or both, depending on the PobierajXml and PobierajPdf flags, and collects the
 * document IDs. It then confirms the import, optionally archives the documents, and reports how
 * many it handled. Module and TelroNorService are created on first use and then reused for the
 * life of the worker; the service is built from the configured Konto.
 */
using Mirivio.Business;
using Mirivio.Business.UI;
using Mirivio.Commands;
using Mirivio.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;


namespace Mirivio.TelroNor
{
    public class DokHandlowePobierzDokumenty : ContextBase
    {
        private TelroNorModule module;
        private TelroNorService telroNorService;

        public DokHandlowePobierzDokumenty(Context context) : base(context)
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
                // Reading this property also loads Module, because the service needs Konto from
                // its configuration.
                if (telroNorService == null)
                    telroNorService = new TelroNorService(Module.Config.Ogólne.Konto);
                return telroNorService;
            }
        }


        /// <summary>
        /// The action is shown only with an add-in licence and when at least one download format is
        /// switched on. With both flags off it would save nothing.
        /// </summary>
        public static bool IsVisiblePobierz(Context Context)
        {
            return Gm24LicenceService.IsAddinLicence(Context.Session) && (TelroNorModule.GetInstance(Context).Config.Ogólne.PobierajPdf || TelroNorModule.GetInstance(Context).Config.Ogólne.PobierajXml);
        }

        [Action("e-dokumenty/&Pobierz dokumenty", Priority = 20, Target = ActionTarget.ToolbarWithText, CommandShortcut = CommandShortcut.CtrlShiftP)]
        public object Pobierz()
        {
            Tools.CheckLicence(Context.Session);
            // The reply is raw XML text, which ResultDeserializer turns into objects on the next
            // line.
            var xml = TelroNorService.GetReceivedDocuments2(Module.Config.Ogólne.Login, Module.Config.Ogólne.Haslo, 
                true,
                true,
                string.Empty,
                string.Empty,
                string.Empty,
                null, false,
                null, false,
                null, false,
                null, false,
                null, false,
                null, false,
                true,
                true,
                true,
                true,
                false,
                true);
            var documents = ResultDeserializer.GetReceivedDocuments2(xml);

            var ids = new List<Gm24DocumentID>();
            // A null reply, or a reply with no Dokument array, goes straight to the message with a
            // count of 0.
            if (documents != null && documents.Dokument != null)
            {
                foreach (var document in documents.Dokument)
                {
                    // Builds the file name from the lowercased document number with path-illegal
                    // characters and spaces removed. For example, "FV 12/5" becomes "fv125".
                    // Numbers that differ only in those characters map to the same file, and the
                    // later write replaces the earlier one.
                    var fileName = document.Numer.ToLower().Replace("\\", "").Replace("/","").Replace(":","").Replace("*","").Replace("?","").Replace("\"","").Replace("<","").Replace(">","").Replace("|","").Replace(" ","");
                    if (Module.Config.Ogólne.PobierajXml)
                        File.WriteAllText(Path.Combine(Module.Config.Ogólne.KatalogPobranych, fileName + ".xml"), System.Text.Encoding.UTF8.GetString(document.Dane));
                    if (Module.Config.Ogólne.PobierajPdf)
                        File.WriteAllBytes(Path.Combine(Module.Config.Ogólne.KatalogPobranych, fileName + ".pdf"), document.PDF);
                    // This repeats the format check, so an ID is collected only when at least one
                    // file was written for that document.
                    if (Module.Config.Ogólne.PobierajXml || Module.Config.Ogólne.PobierajPdf)
                    {
                        ids.Add(new Gm24DocumentID() { GM24ID = document.ID.ToString() });
                    }
                }
            }
            
            string zarchiwizowanych = string.Empty;
            // Confirmation and archiving run only after every file has been written. If any write
            // throws, no document is confirmed.
            if (ids.Count > 0)
            {
                var idsArray = ids.ToArray();
                TelroNorService.ConfirmImport(Module.Config.Ogólne.Login, Module.Config.Ogólne.Haslo, idsArray);
                // Archiving at download happens only when ArchiwizacjaDokumentow is PoPobraniu. In
                // that case the extra phrase is inserted into the result message.
                if (Module.Config.Ogólne.MoznaArchiwizowacPobranePrzyPobraniu)
                {
                    TelroNorService.ArchiveDocuments(Module.Config.Ogólne.Login, Module.Config.Ogólne.Haslo, idsArray);
                    zarchiwizowanych = CoreTools.Translate("i zarchiwizowanych ");
                }
            }

            // For example, 3 archived documents give a message that places "i zarchiwizowanych "
            // before "dokumentów: 3". Without archiving the placeholder is empty.
            return new MessageBoxInformation("enova") { OKHandler = null, Text = CoreTools.TranslateFormat("Ilość pobranych {0}dokumentów: {1}", zarchiwizowanych, ids.Count) };
        }
    }
}
