/*
 * Lists the certificates in the store through a PDFSigner and wraps each one in a CertyficateProxy
 * that keeps only its display fields. GetCertyficate uses the signer it is given, or creates one
 * for GM24Instance.GM24OnLine when the argument is null.
 */
using GM24PDFSigner;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Mirivio.TelroNor
{
    public class CertyficateProvider
    {
        public static List<CertyficateProxy> GetCertyficate(PDFSigner signer = null)
        {
            // ConvertAll keeps the order and the count of the list, so an empty certificate list
            // gives an empty proxy list.
            return (signer ?? new PDFSigner(GM24Instance.GM24OnLine)).GetCertificateList(CertficateSource.Store).ConvertAll(new Converter<X509Certificate2, CertyficateProxy>(c =>
            {
                return new CertyficateProxy(c);
            }));
        }
    }
   
    public class CertyficateProxy
    {
        
        public CertyficateProxy(X509Certificate2 certyficate)
        {
            FriendlyName = certyficate.FriendlyName;
            SerialNumber = certyficate.SerialNumber;
            ExpirationDate = certyficate.GetExpirationDateString();
            // A certificate read from the store is always marked as needing a PIN. Only the second
            // constructor lets the caller choose.
            PINRequired = true;
        }

        public CertyficateProxy(string friendlyName, string serialNumber, string expirationDate, bool pinRequired)
        {
            FriendlyName = friendlyName;
            SerialNumber = serialNumber;
            ExpirationDate = expirationDate;
            PINRequired = pinRequired;
        }

        public string FriendlyName { get; private set; }
        public string SerialNumber { get; private set; }
        public bool PINRequired { get; private set; }
        public string ExpirationDate { get; private set; }

    }
}
