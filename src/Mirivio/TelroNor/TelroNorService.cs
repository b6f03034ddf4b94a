/*
 * Wraps the Gm24 integration web service and sends each call to the production client or the test
 * client, according to the account kind given to the constructor. Both clients are built when the
 * object is created. If the GM24_URL environment variable is set, its value is passed to each
 * client constructor as the endpoint address; otherwise the clients use their configured endpoint.
 * Several methods accept extra flags, such as those ending in Specified and the z-prefixed
 * switches, which are not forwarded: the client calls take only the values.
 */
using MelveMex;
using DaldeVia;
using System;
using Mirivio.Core;

namespace Mirivio.TelroNor
{
    public class TelroNorService
    {
        /// <summary>
        /// Test client from the MelveMex namespace, used for every account kind other than
        /// production.
        /// </summary>
        private readonly MelveMex.IGM24IntegrationService clientTest = string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GM24_URL")) ? new MelveMex.GM24IntegrationServiceClient(MelveMex.GM24IntegrationServiceClient.EndpointConfiguration.GM24IntegrationService1) : new MelveMex.GM24IntegrationServiceClient(MelveMex.GM24IntegrationServiceClient.EndpointConfiguration.GM24IntegrationService1, Environment.GetEnvironmentVariable("GM24_URL"));
        /// <summary>
        /// Production client from the DaldeVia namespace. Without GM24_URL it uses the
        /// parameterless constructor, while the test client always names its endpoint
        /// configuration.
        /// </summary>
        private readonly DaldeVia.IGM24IntegrationService clientProd = string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GM24_URL")) ? new DaldeVia.GM24IntegrationServiceClient() : new DaldeVia.GM24IntegrationServiceClient(DaldeVia.GM24IntegrationServiceClient.EndpointConfiguration.GM24IntegrationService, Environment.GetEnvironmentVariable("GM24_URL"));
        private readonly RodzajKontaKIR rodzajKonta;

        public TelroNorService(RodzajKontaKIR RodzajKonta)
        {
            rodzajKonta = RodzajKonta;
        }

        /// <summary>
        /// Generates a document from the XML; Encrypt is forwarded but EncryptSpecified is not.
        /// FileSigner calls it with an empty template name and the definition's default folder.
        /// </summary>
        public string Generate(string Login, string Password, string TemplateName, string FolderName, string Xml, bool Encrypt, bool EncryptSpecified)
        {
            if (rodzajKonta == RodzajKontaKIR.Produkcyjne)
            {
                return clientProd.Generate(Login, Password, TemplateName, FolderName, Xml, Encrypt);
            }
            return clientTest.Generate(Login, Password, TemplateName, FolderName, Xml, Encrypt);
        }

        /// <summary>
        /// Uses the same client selection as Generate and also forwards the delivery method code,
        /// the optional sending date and whether to send the XML; the three Specified flags are not
        /// passed on.
        /// </summary>
        public string GenerateAndSend(string Login, string Password, string TemplateName, string FolderName, string Xml, bool Encrypt, bool EncryptSpecified, string DeliveryMethodCode, DateTime? SendingDate, bool SendingDateSpecified, bool SendXml, bool SendXmlSpecified)
        {
            if (rodzajKonta == RodzajKontaKIR.Produkcyjne)
            {
                return clientProd.GenerateAndSend(Login, Password, TemplateName, FolderName, Xml, Encrypt, DeliveryMethodCode, SendingDate, SendXml);
            }
            return clientTest.GenerateAndSend(Login, Password, TemplateName, FolderName, Xml, Encrypt, DeliveryMethodCode, SendingDate, SendXml);
        }

        /// <summary>
        /// Only the identifying strings and the date values reach the client; every bool argument,
        /// such as zAktualizacja_Do or zId, is dropped.
        /// </summary>
        public string GetSentDocumentsStatus(string Login, string Password, string numer, string identyfikator, string synchronizacjaId, DateTime? dataUtworzenia_Od, bool zAktualizacja_Do, DateTime? dataUtworzenia_Do, bool zDataOperacji, DateTime? dataOperacji_Od, bool zGmTransactionId, DateTime? dataGmTransactionId_Od, bool zGmTransactionId_Do, DateTime? dataGmTransactionId_Do, bool zId, DateTime? transactionId, bool zId_Do)
        {
            if (rodzajKonta == RodzajKontaKIR.Produkcyjne)
            {
                return clientProd.GetSentDocumentsStatus(Login, Password, numer, identyfikator, synchronizacjaId, dataUtworzenia_Od, dataUtworzenia_Do, dataOperacji_Od, dataGmTransactionId_Od, dataGmTransactionId_Do, transactionId);
            }
            return clientTest.GetSentDocumentsStatus(Login, Password, numer, identyfikator, synchronizacjaId, dataUtworzenia_Od, dataUtworzenia_Do, dataOperacji_Od, dataGmTransactionId_Od, dataGmTransactionId_Do, transactionId);
        }

        /// <summary>
        /// Forwards NotOnlyImported, the name, status and date filters and the three include
        /// switches; all Specified flags are dropped.
        /// </summary>
        public string GetReceivedDocuments2(string Login, string Password, bool NotOnlyImported, bool NotImportedOnlySpecified, string TemplateName, string DocName, string StatusCode, DateTime? DocDateFrom, bool DocDateFromSpecified, DateTime? DocDateTo, bool DocDateToSpecified, DateTime? SendingDateFrom, bool SendingDateFromSpecified, DateTime? SendingDateTo, bool SendingDateToSpecified, DateTime? StatusChangedFrom, bool StatusChangedFromSpecified, DateTime? StatusChangedTo, bool StatusChangedToSpecified, bool IncludePDF, bool IncludePDFSpecified, bool IncludeXML, bool IncludeXMLSpecified, bool IncludeAttachments, bool IncludeAttachmentsSpecified)
        {
            if (rodzajKonta == RodzajKontaKIR.Produkcyjne)
            {
                return clientProd.GetReceivedDocuments2(Login, Password, NotOnlyImported, TemplateName, DocName, StatusCode, DocDateFrom, DocDateTo, SendingDateFrom, SendingDateTo, StatusChangedFrom, StatusChangedTo, IncludePDF, IncludeXML, IncludeAttachments);
            }
            return clientTest.GetReceivedDocuments2(Login, Password, NotOnlyImported, TemplateName, DocName, StatusCode, DocDateFrom, DocDateTo, SendingDateFrom, SendingDateTo, StatusChangedFrom, StatusChangedTo, IncludePDF, IncludeXML, IncludeAttachments);
        }

        /// <summary>
        /// Each Gm24DocumentID is converted through its implicit operator into the chosen client's
        /// own DocumentID type before the call; ArchiveDocuments does the same.
        /// </summary>
        public void ConfirmImport(string Login, string Password, Gm24DocumentID[] DocIds)
        {
            if (rodzajKonta == RodzajKontaKIR.Produkcyjne)
            {
                clientProd.ConfirmImport(Login, Password, Array.ConvertAll(DocIds, (Gm24DocumentID gdid) => (DaldeVia.DocumentID)gdid));
            }
            else
            {
                clientTest.ConfirmImport(Login, Password, Array.ConvertAll(DocIds, (Gm24DocumentID gdid) => (MelveMex.DocumentID)gdid));
            }
        }

        public void ArchiveDocuments(string Login, string Password, Gm24DocumentID[] DocIds)
        {
            if (rodzajKonta == RodzajKontaKIR.Produkcyjne)
            {
                clientProd.ArchiveDocuments(Login, Password, Array.ConvertAll(DocIds, (Gm24DocumentID gdid) => (DaldeVia.DocumentID)gdid));
            }
            else
            {
                clientTest.ArchiveDocuments(Login, Password, Array.ConvertAll(DocIds, (Gm24DocumentID gdid) => (MelveMex.DocumentID)gdid));
            }
        }

        public string GetForms(string Login, string Password, string[] Codes)
        {
            if (rodzajKonta == RodzajKontaKIR.Produkcyjne)
            {
                return clientProd.GetForms(Login, Password, Codes);
            }
            return clientTest.GetForms(Login, Password, Codes);
        }

        public void ConfirmFormsImport(string Login, string Password, string MsgId)
        {
            if (rodzajKonta == RodzajKontaKIR.Produkcyjne)
            {
                clientProd.ConfirmFormsImport(Login, Password, MsgId);
            }
            else
            {
                clientTest.ConfirmFormsImport(Login, Password, MsgId);
            }
        }

        /// <summary>
        /// Only SourceID of the request identifier is filled, from DocId, and the client's byte
        /// array is returned unchanged.
        /// </summary>
        public byte[] GetDocumentImage(string Login, string Password, string DocId)
        {
            if (rodzajKonta == RodzajKontaKIR.Produkcyjne)
            {
                return clientProd.GetDocumentImage(Login, Password, new DaldeVia.DocumentID() { SourceID = DocId });
            }
            return clientTest.GetDocumentImage(Login, Password, new MelveMex.DocumentID() { SourceID = DocId });
        }

    }
}
