/*
 * Carries a document identifier and converts implicitly into the DocumentID types of the two
 * client namespaces, MelveMex and DaldeVia, so TelroNorService can pass one array to either
 * client.
 */
using System;

using MelveMex;
using DaldeVia;

namespace Mirivio.TelroNor
{
    public class Gm24DocumentID
    {
        public string GM24ID { get; set; }
        public string SourceID { get; set; }
        public string Name { get; set; }
        public string RecipientNIP { get; set; }
        public DateTime? Date { get; set; }
        public bool DateSpecified { get; set; }

        #region Operator konwersji

        /// <summary>
        /// Both conversions copy Date, GM24ID, Name, RecipientNIP and SourceID; DateSpecified is
        /// not copied.
        /// </summary>
        public static implicit operator MelveMex.DocumentID(Gm24DocumentID documentId)
        {
            return new MelveMex.DocumentID()
            {
                Date = documentId.Date,
                GM24ID = documentId.GM24ID,
                Name = documentId.Name,
                RecipientNIP = documentId.RecipientNIP,
                SourceID = documentId.SourceID
            };
        }

        public static implicit operator DaldeVia.DocumentID(Gm24DocumentID documentId)
        {
            return new DaldeVia.DocumentID()
            {
                Date = documentId.Date,
                RecipientNIP = documentId.RecipientNIP,
                GM24ID = documentId.GM24ID,
                Name = documentId.Name,
                SourceID = documentId.SourceID
            };
        }

        #endregion
    }
}
