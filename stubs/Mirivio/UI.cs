// Stand-in for the Mirivio ERP host's user interface contracts (Mirivio.Business.UI): messages,
// committable and approvable forms, and the report service. The report renderer is the host's
// and is not rebuilt here.
using System;
using System.IO;
using Mirivio.Business;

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
        public Stream GenerateReport(ReportResult result) => throw new NotImplementedException();
    }
}
