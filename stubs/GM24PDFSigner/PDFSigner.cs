// Stand-in for the TelroNor GM24 PDF signer library (GM24PDFSigner): lists the current user's
// certificates that hold a private key, selects one by serial number, and signs PDF files in place
// with it. It does not: log in to GM24 (Authenticate keeps the login and password as given), ask a
// card for its PIN (the key comes from the certificate store), or add a time stamp (the flag is kept).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Security;

namespace GM24PDFSigner
{
    public enum CertficateSource { Store }

    public enum GM24Instance { GM24OnLine, GM24DemoTest }

    public class PDFSigner
    {
        X509Certificate2 certificate;

        public PDFSigner(GM24Instance instance) { Instance = instance; }

        public GM24Instance Instance { get; }
        public string Login { get; private set; }
        public string Password { get; private set; }

        /// <summary>Keeps the account's login and password as given.</summary>
        public void Authenticate(string login, string password)
        {
            Login = login;
            Password = password;
        }

        public List<X509Certificate2> GetCertificateList(CertficateSource source)
        {
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadOnly);
                return store.Certificates.Cast<X509Certificate2>().Where(c => c.HasPrivateKey).ToList();
            }
        }

        public void SetSigningCertificate(string serialNumber, string pin)
        {
            certificate = GetCertificateList(CertficateSource.Store).FirstOrDefault(c => c.SerialNumber == serialNumber)
                ?? throw new InvalidOperationException("Brak certyfikatu o numerze " + serialNumber + ".");
        }

        public bool TimeStamp { get; private set; }

        public void SignFile(string fileName, bool timeStamp)
        {
            if (certificate == null)
                throw new InvalidOperationException("Nie wybrano certyfikatu do podpisu.");
            TimeStamp = timeStamp;
            var podpisany = new MemoryStream();
            var reader = new PdfReader(File.ReadAllBytes(fileName));
            var stamper = PdfStamper.CreateSignature(reader, podpisany, '\0');
            stamper.SignatureAppearance.SetCrypto(DotNetUtilities.GetKeyPair(certificate.GetRSAPrivateKey()).Private,
                new[] { DotNetUtilities.FromX509Certificate(certificate) }, null, PdfSignatureAppearance.WincerSigned);
            stamper.Close();
            reader.Close();
            File.WriteAllBytes(fileName, podpisany.ToArray());
        }
    }
}
