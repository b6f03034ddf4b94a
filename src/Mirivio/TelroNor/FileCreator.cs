/*
 * Produces the PDF printout and the XML export for one trade document and holds the result codes
 * of signing and sending. Callers run CreatePdf before CreateXml, because CreateXml passes the PDF
 * path into the data schema before exporting; otherwise the empty default PdfFile would be passed
 * on. Both files go to the module's configured folder, or to a per-user temp folder, and are named
 * after the document number. The print template comes from the Gm24 document definition, either as
 * a fixed name or read from a document feature.
 */
using System;
using System.IO;
using Microsoft.Extensions.DependencyInjection;
using Mirivio.Business;
using Mirivio.Business.UI;
using Mirivio.Core;
using Mirivio.Handel;
using Mirivio.Tools;
using Mirivio.Types;

namespace Mirivio.TelroNor
{
    public class FileCreator
    {
        private readonly ISignable _document;
        private readonly Context _context;
        private readonly TelroNorModule _module;

        public string PdfFile { get; private set; } = "";
        /// <summary>
        /// Stays -1 until set by the caller; only 0 makes IsPdfFileSigned true.
        /// </summary>
        public int SignedResult { get; set; } = -1;
        /// <summary>
        /// Stays -1 until the service status is stored; only 0 counts as sent.
        /// </summary>
        public int SendedResult { get; set; } = -1;
        public string XmlFile { get; private set; } = "";
        public FileCreator(ISignable document, Context context)
        {
            // Only trade documents are accepted, since the Dokument accessor casts back to
            // DokumentHandlowy and every accessor and the PDF and XML steps rely on it.
            if (!(document is DokumentHandlowy)) throw new ArgumentException();
            _document = document;
            _context = context;

            _module = TelroNorModule.GetInstance(context.Session);
        }

        #region Pliki

        /// <summary>
        /// Builds the full path and creates the folder when it is absent. The document number is
        /// lower-cased, and the characters \ / : * ? " &lt; &gt; | and spaces are removed, e.g. "FV
        /// 1/A" gives "fv1a". With withDate, an underscore and a millisecond timestamp follow, as
        /// in "fv1a_&lt;17 digits&gt;.pdf", so repeated PDFs for one document get distinct names.
        /// </summary>
        private string GetFileName(string ext, bool withDate = false)
        {
            string resultDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Mirivio\Temp");
            if (!string.IsNullOrEmpty(_module.Config.Ogólne.Katalog))
            {
                resultDirectory = _module.Config.Ogólne.Katalog;
            }
            if(!Directory.Exists(resultDirectory))
            {
                Directory.CreateDirectory(resultDirectory);
            }
            string resultName = _document.Numer.ToLower().Replace("\\", "").Replace("/", "").Replace(":", "").Replace("*", "").Replace("?", "").Replace("\"", "").Replace("<", "").Replace(">", "").Replace("|", "").Replace(" ", "");

            string postfix = "";
            if (withDate)
            {
                postfix = "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            }
            resultName = resultName + postfix + "." + ext;
            return Path.Combine(resultDirectory, resultName);
        }

        /// <summary>
        /// When the definition prints by feature and names a feature, the template name is read
        /// from that feature on the document; otherwise the definition's fixed template is used.
        /// </summary>
        private string WzorzecWydruku
        {
            get
            {
                if (DefinicjaGm24.RodzajWydruku == RodzajWydruku.WgCechy && DefinicjaGm24.CechaWzorzec != null)
                {
                    return Dokument.Features[DefinicjaGm24.CechaWzorzec].ToString();
                }
                return DefinicjaGm24.Wzorzec;
            }
        }

        private Type TemplateType()
        {
            return null;
        }

        #endregion
        #region Accessors

        #region Dokument

        public DokumentHandlowy Dokument => _document as DokumentHandlowy;

        #endregion

        #region Definicja dokumentu

        public DefDokHandlowego Definicja => Dokument.Definicja;
        public Gm24DefDokHan DefinicjaGm24 => _module.Gm24DefsDokHan.WgDefinicja[Definicja];

        #endregion

        #endregion

        #region Create PDF

        /// <summary>
        /// Puts the document, its definition, warehouse, contractor and print parameters (original,
        /// zero copies, no duplicate) into the shared context for the report service. The extra
        /// parameter object is created by type name through reflection. If no report service is
        /// registered, no file is written, but WaitForFile is still called on the path with 5000
        /// and the path is returned.
        /// </summary>
        public string CreatePdf()
        {
            PdfFile = GetFileName("pdf", true);
            _context.Set(Dokument);
            _context.Set(Dokument.Definicja);
            _context.Set(Dokument.Magazyn);
            _context.Set(Dokument.Kontrahent);
            _context.Set(new ParametryWydrukuDokumentu(_context) { IloscKopii = 0, Duplikat = false, Oryginał = true });
            object pw = Activator.CreateInstance(Type.GetType("Mirivio.Handel.Reports.SprzedazSnippet+MyParametryWydruku, Mirivio.Handel.Reports"), _context);
            _context.Set(pw);
            var ser = _context.Session.GetService<IReportService>();
            if (ser != null)
            {
                ReportResult result = new ReportResult() { Context = _context, Format = ReportResultFormat.PDF, DataType = typeof(DokumentHandlowy) };
                WybierzZrodloWydruku(DefinicjaGm24, result);
                // The report stream is copied into the file through one buffer sized from its
                // Length.
                using var stream = ser.GenerateReport(result);

                using (FileStream fs = new FileStream(PdfFile, FileMode.Create, FileAccess.Write))
                {
                    byte[] bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, (int)stream.Length);
                    fs.Write(bytes, 0, bytes.Length);
                }
            }
            CoreTools.WaitForFile(PdfFile, 5000);
            return PdfFile;
        }

        /// <summary>
        /// In old report mode the template source is also set: names starting with "aspx/" count as
        /// standard and all others as local.
        /// </summary>
        private void WybierzZrodloWydruku(Gm24DefDokHan DefinicjaGm24, ReportResult result)
        {
            var tmpl = WzorzecWydruku;
            if (DefinicjaGm24.OldReportMode)
            {
                result.TemplateFileName = tmpl;
                result.TemplateFileSource = tmpl.StartsWith("aspx/") ? AspxSource.Standard : AspxSource.Local;
            }
            else
            {
                result.TemplateFileName = tmpl;
            }
        }

        #endregion

        #region Create Xml

        public string CreateXml()
        {
            // Utworze plik XML na docelowej lokalizacji
            XmlFile = GetFileName("xml", false);
            // Publishes the PDF path to the schema's root calculator under an external parameter
            // name before exporting. The XML name has no timestamp, so a rerun for the same number
            // reuses the same path.
            DefinicjaGm24.SchematDanych.GetPropertyCalculator(DefinicjaGm24.SchematDanych.DefXmlElemRoot, null).AddToDict("EXTERNAL_PARAM_PdfFile", PdfFile);
            DefinicjaGm24.SchematDanych.ProcessExport(new ImportExportInfo { FileName = XmlFile, AddInfo = false, FileAlwaysLocal = true, SourceRow = Dokument, ReadFile = true });

            return XmlFile;
        }

        #endregion

        #region Create/Send Bundle

        public bool IsPdfFileSigned => SignedResult == 0;

        public bool IsXmlFileSended => SendedResult == 0;

        /// <summary>
        /// Returns an empty string when the XML was never created or the file is gone; FileSigner
        /// sends this text to the service.
        /// </summary>
        public string XmlText
        {
            get
            {
                if (!File.Exists(XmlFile)) return "";
                return File.ReadAllText(XmlFile);
            }
        }
        #endregion

        /// <summary>
        /// Both paths are empty strings until their files are created.
        /// </summary>
        public override string ToString()
        {
            return PdfFile + " - " + XmlFile;
        }
    }
}
