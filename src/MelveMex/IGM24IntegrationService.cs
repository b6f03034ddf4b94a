namespace MelveMex
{
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://telronor.pl/GM24IntegrationService", ConfigurationName="MelveMex.IGM24IntegrationService")]
    public interface IGM24IntegrationService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/Generate", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GenerateResponse")]
        string Generate(string login, string password, string templateName, string folderName, string xml, bool encrypt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/Generate", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GenerateResponse")]
        System.Threading.Tasks.Task<string> GenerateAsync(string login, string password, string templateName, string folderName, string xml, bool encrypt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/Send", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/SendResponse")]
        string Send(string login, string password, string folderName, string deliveryMethodCode, System.Nullable<System.DateTime> sendingDate, bool sendXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/Send", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/SendResponse")]
        System.Threading.Tasks.Task<string> SendAsync(string login, string password, string folderName, string deliveryMethodCode, System.Nullable<System.DateTime> sendingDate, bool sendXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GenerateAndSend", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GenerateAndSen" +
            "dResponse")]
        string GenerateAndSend(string login, string password, string templateName, string folderName, string xml, bool encrypt, string deliveryMethodCode, System.Nullable<System.DateTime> sendingDate, bool sendXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GenerateAndSend", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GenerateAndSen" +
            "dResponse")]
        System.Threading.Tasks.Task<string> GenerateAndSendAsync(string login, string password, string templateName, string folderName, string xml, bool encrypt, string deliveryMethodCode, System.Nullable<System.DateTime> sendingDate, bool sendXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportDocument", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportDocumentR" +
            "esponse")]
        string ImportDocument(string login, string password, string templateName, string folderName, string name, string sourceID, System.Nullable<System.DateTime> date, string author, System.Nullable<decimal> amount, System.Nullable<System.DateTime> dueDate, string recipientEmail, string recipientName, string recipientAddress, string senderEmail, string senderName, string senderAddress, byte[] file, string fileExtension, bool isSigned, bool isTimestamped);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportDocument", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportDocumentR" +
            "esponse")]
        System.Threading.Tasks.Task<string> ImportDocumentAsync(string login, string password, string templateName, string folderName, string name, string sourceID, System.Nullable<System.DateTime> date, string author, System.Nullable<decimal> amount, System.Nullable<System.DateTime> dueDate, string recipientEmail, string recipientName, string recipientAddress, string senderEmail, string senderName, string senderAddress, byte[] file, string fileExtension, bool isSigned, bool isTimestamped);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportAndSend", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportAndSendR" +
            "esponse")]
        string ImportAndSend(string login, string password, string templateName, string folderName, string name, string sourceID, System.Nullable<System.DateTime> date, string author, System.Nullable<decimal> amount, System.Nullable<System.DateTime> dueDate, string recipientEmail, string recipientName, string recipientAddress, string senderEmail, string senderName, string senderAddress, byte[] file, string fileExtension, bool isSigned, bool isTimestamped, string deliveryMethodCode, System.Nullable<System.DateTime> sendingDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportAndSend", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportAndSendR" +
            "esponse")]
        System.Threading.Tasks.Task<string> ImportAndSendAsync(string login, string password, string templateName, string folderName, string name, string sourceID, System.Nullable<System.DateTime> date, string author, System.Nullable<decimal> amount, System.Nullable<System.DateTime> dueDate, string recipientEmail, string recipientName, string recipientAddress, string senderEmail, string senderName, string senderAddress, byte[] file, string fileExtension, bool isSigned, bool isTimestamped, string deliveryMethodCode, System.Nullable<System.DateTime> sendingDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetSentDocuments", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetSentDocumen" +
            "tsResponse")]
        string GetSentDocuments(string login, string password, string name, string sourceID, string statusCode, System.Nullable<System.DateTime> docDateFrom, System.Nullable<System.DateTime> docDateTo, System.Nullable<System.DateTime> sendingDateFrom, System.Nullable<System.DateTime> sendingDateTo, System.Nullable<System.DateTime> statusChangedFrom, System.Nullable<System.DateTime> statusChangedTo, bool includeFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetSentDocuments", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetSentDocumen" +
            "tsResponse")]
        System.Threading.Tasks.Task<string> GetSentDocumentsAsync(string login, string password, string name, string sourceID, string statusCode, System.Nullable<System.DateTime> docDateFrom, System.Nullable<System.DateTime> docDateTo, System.Nullable<System.DateTime> sendingDateFrom, System.Nullable<System.DateTime> sendingDateTo, System.Nullable<System.DateTime> statusChangedFrom, System.Nullable<System.DateTime> statusChangedTo, bool includeFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetSentDocumentsSta" +
            "tus", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetSentDocumen" +
            "tsStatusResponse")]
        string GetSentDocumentsStatus(string login, string password, string name, string sourceID, string statusCode, System.Nullable<System.DateTime> docDateFrom, System.Nullable<System.DateTime> docDateTo, System.Nullable<System.DateTime> sendingDateFrom, System.Nullable<System.DateTime> sendingDateTo, System.Nullable<System.DateTime> statusChangedFrom, System.Nullable<System.DateTime> statusChangedTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetSentDocumentsSta" +
            "tus", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetSentDocumen" +
            "tsStatusResponse")]
        System.Threading.Tasks.Task<string> GetSentDocumentsStatusAsync(string login, string password, string name, string sourceID, string statusCode, System.Nullable<System.DateTime> docDateFrom, System.Nullable<System.DateTime> docDateTo, System.Nullable<System.DateTime> sendingDateFrom, System.Nullable<System.DateTime> sendingDateTo, System.Nullable<System.DateTime> statusChangedFrom, System.Nullable<System.DateTime> statusChangedTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetReceivedDocum" +
            "ents", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetReceivedDo" +
            "cumentsResponse")]
        string GetReceivedDocuments(string login, string password, string name, string statusCode, System.Nullable<System.DateTime> docDateFrom, System.Nullable<System.DateTime> docDateTo, System.Nullable<System.DateTime> sendingDateFrom, System.Nullable<System.DateTime> sendingDateTo, System.Nullable<System.DateTime> statusChangedFrom, System.Nullable<System.DateTime> statusChangedTo, bool includeFile, bool includeXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetReceivedDocum" +
            "ents", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetReceivedDo" +
            "cumentsResponse")]
        System.Threading.Tasks.Task<string> GetReceivedDocumentsAsync(string login, string password, string name, string statusCode, System.Nullable<System.DateTime> docDateFrom, System.Nullable<System.DateTime> docDateTo, System.Nullable<System.DateTime> sendingDateFrom, System.Nullable<System.DateTime> sendingDateTo, System.Nullable<System.DateTime> statusChangedFrom, System.Nullable<System.DateTime> statusChangedTo, bool includeFile, bool includeXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetReceivedDocum" +
            "ents2", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetReceivedDo" +
            "cuments2Response")]
        string GetReceivedDocuments2(string login, string password, bool notImportedOnly, string templateName, string docName, string statusCode, System.Nullable<System.DateTime> docDateFrom, System.Nullable<System.DateTime> docDateTo, System.Nullable<System.DateTime> sendingDateFrom, System.Nullable<System.DateTime> sendingDateTo, System.Nullable<System.DateTime> statusChangedFrom, System.Nullable<System.DateTime> statusChangedTo, bool includePDF, bool includeXML, bool includeAttachments);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetReceivedDocum" +
            "ents2", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetReceivedDo" +
            "cuments2Response")]
        System.Threading.Tasks.Task<string> GetReceivedDocuments2Async(string login, string password, bool notImportedOnly, string templateName, string docName, string statusCode, System.Nullable<System.DateTime> docDateFrom, System.Nullable<System.DateTime> docDateTo, System.Nullable<System.DateTime> sendingDateFrom, System.Nullable<System.DateTime> sendingDateTo, System.Nullable<System.DateTime> statusChangedFrom, System.Nullable<System.DateTime> statusChangedTo, bool includePDF, bool includeXML, bool includeAttachments);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/SetRecipientAcces" +
            "sCode", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/SetRecipient" +
            "AccessCodeResponse")]
        void SetRecipientAccessCode(string login, string password, string recipientEmail, string newAccessCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/SetRecipientAcces" +
            "sCode", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/SetRecipient" +
            "AccessCodeResponse")]
        System.Threading.Tasks.Task SetRecipientAccessCodeAsync(string login, string password, string recipientEmail, string newAccessCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetTimeStampConfi" +
            "g", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetTimeStampConfi" +
            "gResponse")]
        GetTimeStampConfigResponse GetTimeStampConfig(GetTimeStampConfigRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetTimeStampConfi" +
            "g", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetTimeStampConfi" +
            "gResponse")]
        System.Threading.Tasks.Task<GetTimeStampConfigResponse> GetTimeStampConfigAsync(GetTimeStampConfigRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/DirectorySigner" +
            "Login", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/DirectorySigner" +
            "LoginResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="allowed")]
        string DirectorySignerLogin(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/DirectorySigner" +
            "Login", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/DirectorySigner" +
            "LoginResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="allowed")]
        System.Threading.Tasks.Task<string> DirectorySignerLoginAsync(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/DirectorySigner" +
            "GetTimeStamp", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/DirectorySigner" +
            "GetTimeStampResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ts")]
        byte[] DirectorySignerGetTimeStamp(byte[] data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/DirectorySigner" +
            "GetTimeStamp", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/DirectorySigner" +
            "GetTimeStampResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ts")]
        System.Threading.Tasks.Task<byte[]> DirectorySignerGetTimeStampAsync(byte[] data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportCustomers", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportCustomersRes" +
            "ponse")]
        void ImportCustomers(string login, string password, string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportCustomers", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportCustomersRes" +
            "ponse")]
        System.Threading.Tasks.Task ImportCustomersAsync(string login, string password, string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportPayments", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportPaymentsRes" +
            "ponse")]
        void ImportPayments(string login, string password, string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportPayments", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ImportPaymentsRes" +
            "ponse")]
        System.Threading.Tasks.Task ImportPaymentsAsync(string login, string password, string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetMonitoringData", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetMonitoringDat" +
            "aResponse")]
        string GetMonitoringData(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetMonitoringData", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetMonitoringDat" +
            "aResponse")]
        System.Threading.Tasks.Task<string> GetMonitoringDataAsync(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ConfirmImport", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ConfirmImportR" +
            "esponse")]
        void ConfirmImport(string login, string password, DocumentID[] docIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ConfirmImport", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ConfirmImportR" +
            "esponse")]
        System.Threading.Tasks.Task ConfirmImportAsync(string login, string password, DocumentID[] docIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ArchiveDocuments", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ArchiveDocument" +
            "sResponse")]
        void ArchiveDocuments(string login, string password, DocumentID[] docIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ArchiveDocuments", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ArchiveDocument" +
            "sResponse")]
        System.Threading.Tasks.Task ArchiveDocumentsAsync(string login, string password, DocumentID[] docIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetForms", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetFormsRespo" +
            "nse")]
        string GetForms(string login, string password, string[] codes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetForms", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetFormsRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> GetFormsAsync(string login, string password, string[] codes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetForms2", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetForms2Resp" +
            "onse")]
        string GetForms2(string login, string password, string[] codes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetForms2", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetForms2Resp" +
            "onse")]
        System.Threading.Tasks.Task<string> GetForms2Async(string login, string password, string[] codes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ConfirmFormsImpo" +
            "rt", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ConfirmFormsImpo" +
            "rtResponse")]
        void ConfirmFormsImport(string login, string password, string msgID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ConfirmFormsImpo" +
            "rt", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ConfirmFormsImpo" +
            "rtResponse")]
        System.Threading.Tasks.Task ConfirmFormsImportAsync(string login, string password, string msgID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentStatus" +
            "", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentStatus" +
            "Response")]
        string GetDocumentStatus(string login, string password, DocumentID docID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentStatus" +
            "", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentStatus" +
            "Response")]
        System.Threading.Tasks.Task<string> GetDocumentStatusAsync(string login, string password, DocumentID docID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentsStat" +
            "usChanges", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentsStat" +
            "usChangesResponse")]
        string GetDocumentsStatusChanges(string login, string password, System.DateTime changedFrom, System.DateTime changedTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentsStat" +
            "usChanges", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentsStat" +
            "usChangesResponse")]
        System.Threading.Tasks.Task<string> GetDocumentsStatusChangesAsync(string login, string password, System.DateTime changedFrom, System.DateTime changedTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/DeleteDocument", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/DeleteDocumentR" +
            "esponse")]
        void DeleteDocument(string login, string password, DocumentID docID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/DeleteDocument", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/DeleteDocumentR" +
            "esponse")]
        System.Threading.Tasks.Task DeleteDocumentAsync(string login, string password, DocumentID docID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentImage", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentImag" +
            "eResponse")]
        byte[] GetDocumentImage(string login, string password, DocumentID docID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentImage", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentImag" +
            "eResponse")]
        System.Threading.Tasks.Task<byte[]> GetDocumentImageAsync(string login, string password, DocumentID docID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/SendDocuments", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/SendDocuments" +
            "Response")]
        int SendDocuments(string login, string password, DocumentID[] docIDs, System.Nullable<System.DateTime> sendingDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/SendDocuments", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/SendDocuments" +
            "Response")]
        System.Threading.Tasks.Task<int> SendDocumentsAsync(string login, string password, DocumentID[] docIDs, System.Nullable<System.DateTime> sendingDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ConfirmFormsImpo" +
            "rt2", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ConfirmFormsImpo" +
            "rt2Response")]
        void ConfirmFormsImport2(string login, string password, string[] formsUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ConfirmFormsImpo" +
            "rt2", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/ConfirmFormsImpo" +
            "rt2Response")]
        System.Threading.Tasks.Task ConfirmFormsImport2Async(string login, string password, string[] formsUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentEPO", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentEPOR" +
            "esponse")]
        byte[] GetDocumentEPO(string login, string password, DocumentID docID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentEPO", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GetDocumentEPOR" +
            "esponse")]
        System.Threading.Tasks.Task<byte[]> GetDocumentEPOAsync(string login, string password, DocumentID docID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/Generate2", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/Generate2R" +
            "esponse")]
        string Generate2(string login, string password, string templateName, string folderName, byte[] xml, bool encrypt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/Generate2", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/Generate2R" +
            "esponse")]
        System.Threading.Tasks.Task<string> Generate2Async(string login, string password, string templateName, string folderName, byte[] xml, bool encrypt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GenerateAndSend2", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GenerateAndSen" +
            "d2Response")]
        string GenerateAndSend2(string login, string password, string templateName, string folderName, byte[] xml, bool encrypt, string deliveryMethodCode, System.Nullable<System.DateTime> sendingDate, bool sendXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GenerateAndSend2", ReplyAction="http://telronor.pl/GM24IntegrationService/IGM24IntegrationService/GenerateAndSen" +
            "d2Response")]
        System.Threading.Tasks.Task<string> GenerateAndSend2Async(string login, string password, string templateName, string folderName, byte[] xml, bool encrypt, string deliveryMethodCode, System.Nullable<System.DateTime> sendingDate, bool sendXml);
    }
}
