// Stand-in for the Mirivio ERP host's user interface contracts (Mirivio.Business.UI): messages,
// committable and approvable forms, and the report service. The report renderer is the host's
// and is not rebuilt: the stand-in writes a one-page PDF with the document's number, date,
// contractor and the template's name.
using System;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Mirivio.Business;
using Mirivio.Handel;

namespace Mirivio.Business.UI
{
    public enum MessageBoxInformationType { Information }

    public class MessageBoxInformation
    {
        public MessageBoxInformation(string caption) { Caption = caption; }

        public string Caption { get; }
        public string Text { get; set; }
        public MessageBoxInformationType Type { get; set; }
        public Func<object> OKHandler { get; set; }
    }

    public interface ICommittable
    {
        object OnCommitting(Context cx);
        object OnCommitted(Context cx);
    }

    public interface IApprovable
    {
        bool IsAllowed { get; }
        string ButtonCaption { get; }
        object OnApproving(Context context);
        void OnApprove(Context context);
        object OnApproved(Context context);
        object OnUndoApproving(Context context);
    }

    public enum ReportResultFormat { PDF }

    public enum AspxSource { Standard, Local }

    public class ReportResult
    {
        public Context Context { get; set; }
        public ReportResultFormat Format { get; set; }
        public Type DataType { get; set; }
        public string TemplateFileName { get; set; }
        public AspxSource TemplateFileSource { get; set; }
    }

    public interface IReportService
    {
        Stream GenerateReport(ReportResult result);
    }

    class ReportService : IReportService
    {
        public Stream GenerateReport(ReportResult result)
        {
            var dokument = result.Context.Get<DokumentHandlowy>();
            var pdf = new MemoryStream();
            var strona = new Document(PageSize.A4);
            var writer = PdfWriter.GetInstance(strona, pdf);
            writer.CloseStream = false;
            strona.Open();
            strona.Add(new Paragraph("Dokument " + dokument.Numer.NumerPelny));
            strona.Add(new Paragraph("Data " + dokument.Data));
            strona.Add(new Paragraph("Kontrahent " + dokument.Kontrahent?.Nazwa));
            strona.Add(new Paragraph("Wzorzec " + result.TemplateFileName));
            strona.Close();
            pdf.Position = 0;
            return pdf;
        }
    }
}
