// Stand-in for the TelroNor GM24 SOAP service: the contract, with only the operations that the
// TelroNor add-in calls, in the namespace and with the actions of the GM24 integration service.
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GM24Service
{
    [DataContract(Name = "DocumentID", Namespace = IGM24IntegrationService.Ns)]
    public class DocumentID
    {
        [DataMember] public DateTime? Date { get; set; }
        [DataMember] public string GM24ID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string RecipientNIP { get; set; }
        [DataMember] public string SourceID { get; set; }
    }

    [ServiceContract(Namespace = Ns)]
    public interface IGM24IntegrationService
    {
        const string Ns = "http://telronor.pl/GM24IntegrationService";
        const string Akcja = Ns + "/IGM24IntegrationService/";

        [OperationContract(Action = Akcja + "Generate", ReplyAction = Akcja + "GenerateResponse")]
        string Generate(string login, string password, string templateName, string folderName, string xml, bool encrypt);

        [OperationContract(Action = Akcja + "GenerateAndSend", ReplyAction = Akcja + "GenerateAndSendResponse")]
        string GenerateAndSend(string login, string password, string templateName, string folderName, string xml, bool encrypt, string deliveryMethodCode, DateTime? sendingDate, bool sendXml);

        [OperationContract(Action = Akcja + "GetSentDocumentsStatus", ReplyAction = Akcja + "GetSentDocumentsStatusResponse")]
        string GetSentDocumentsStatus(string login, string password, string name, string sourceID, string statusCode, DateTime? docDateFrom, DateTime? docDateTo, DateTime? sendingDateFrom, DateTime? sendingDateTo, DateTime? statusChangedFrom, DateTime? statusChangedTo);

        [OperationContract(Action = Akcja + "GetReceivedDocuments2", ReplyAction = Akcja + "GetReceivedDocuments2Response")]
        string GetReceivedDocuments2(string login, string password, bool notImportedOnly, string templateName, string docName, string statusCode, DateTime? docDateFrom, DateTime? docDateTo, DateTime? sendingDateFrom, DateTime? sendingDateTo, DateTime? statusChangedFrom, DateTime? statusChangedTo, bool includePDF, bool includeXML, bool includeAttachments);

        [OperationContract(Action = Akcja + "ConfirmImport", ReplyAction = Akcja + "ConfirmImportResponse")]
        void ConfirmImport(string login, string password, DocumentID[] docIDs);

        [OperationContract(Action = Akcja + "ArchiveDocuments", ReplyAction = Akcja + "ArchiveDocumentsResponse")]
        void ArchiveDocuments(string login, string password, DocumentID[] docIDs);

        [OperationContract(Action = Akcja + "GetForms", ReplyAction = Akcja + "GetFormsResponse")]
        string GetForms(string login, string password, string[] codes);

        [OperationContract(Action = Akcja + "ConfirmFormsImport", ReplyAction = Akcja + "ConfirmFormsImportResponse")]
        void ConfirmFormsImport(string login, string password, string msgID);

        [OperationContract(Action = Akcja + "GetDocumentImage", ReplyAction = Akcja + "GetDocumentImageResponse")]
        byte[] GetDocumentImage(string login, string password, DocumentID docID);
    }
}
