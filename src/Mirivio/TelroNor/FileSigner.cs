/*
 * Signs and sends a batch of trade documents through the Gm24 service as an approve-and-commit
 * action. The constructor reads the module configuration, picks the production or demo signer and
 * service, logs in and loads the available certificates. The caller then fills ToSignedRows and
 * chooses a certificate and PIN, either directly or through SetCertyficate. Committing calls
 * Sign(), which applies the certificate once and then handles each document in turn inside one
 * session transaction. For each document, FileCreator builds the PDF, the PDF is signed when the
 * configuration requires it, the XML is generated and sent, the e-document status is updated on
 * success, and the temporary files are deleted according to the keep-files setting.
 */
using GM24PDFSigner;
using Mirivio.Business;
using Mirivio.Business.UI;
using Mirivio.Core;
using Mirivio.Handel;
using Mirivio.Tools;
using Mirivio.Types;
using System;
using System.Collections.Generic;
using System.IO;

namespace Mirivio.TelroNor
{
    [Caption("Podpis dokumentów")]
    public class FileSigner : ICommittable, IApprovable
    {
        #region Pola wewnętrzne

        private PDFSigner _signer;
        private Session _session;
        private Context _context;
        private TelroNorModule _module;
        private TelroNorService _service;
        private Log _log;
        /// <summary>
        /// Captured once in the constructor; the PIN verifier reads this copy.
        /// </summary>
        private bool _pinRequired;

        #endregion // Pola wewnętrzne

        #region Konstruktor i inicjalizacja

        public FileSigner(ISessionable session, Context context)
        {
            _session = session.Session;
            _context = context;
            _module = TelroNorModule.GetInstance(_session);
            _pinRequired = _module.Config.Ogólne.WymaganiePinu;
            _service = new TelroNorService(_module.Config.Ogólne.Konto);

            // Production accounts use the online instance and every other account kind uses the
            // demo test instance; TelroNorService makes the same split.
            _signer = new PDFSigner(_module.Config.Ogólne.Konto == RodzajKontaKIR.Produkcyjne ? GM24Instance.GM24OnLine : GM24Instance.GM24DemoTest);
            _log = new Log("eFaktura TelroNor", true);

            //soft autoryzacja
            _signer.Authenticate(_module.Config.Ogólne.Login, _module.Config.Ogólne.Haslo);

            certyfikaty = CertyficateProvider.GetCertyficate(_signer);

            // Starts empty, so Sign() processes nothing until rows are supplied.
            ToSignedRows = new ISignable[] { };
        }

        #endregion // Konstruktor i inicjalizacja

        #region Web API Ctrl

        public ISignable[] ToSignedRows { get; set; }

        #endregion

        #region Accessors

        #region Certyfikat

        private List<CertyficateProxy> certyfikaty;
        public List<CertyficateProxy> Certyfikaty => certyfikaty;

        private CertyficateProxy certyfikat;
        /// <summary>
        /// Setting a certificate raises the session change notification.
        /// </summary>
        public CertyficateProxy Certyfikat
        {
            get => certyfikat;
            set
            {
                certyfikat = value;
                _session.InvokeChanged();
            }
        }

        public string CertyfikatLabel
        {
            get => Certyfikat != null ? Certyfikat.FriendlyName : CoreTools.Translate("BRAK");
        }

        #endregion

        #region Pin

        private string pin;
        /// <summary>
        /// Like Certyfikat, setting the PIN raises the session change notification.
        /// </summary>
        public string PIN
        {
            get => pin;
            set
            {
                pin = value;
                _session.InvokeChanged();
            }
        }

        /// <summary>
        /// Reads the configuration on each call, unlike _pinRequired, which is fixed at
        /// construction.
        /// </summary>
        public bool IsReadOnlyPIN()
        {
            return !_module.Config.Ogólne.WymaganiePinu;
        }
        #endregion

        #endregion

        #region Web API

        /// <summary>
        /// Selects the certificate by serial number from the loaded list. When none matches,
        /// Certyfikat becomes null (the setter still runs) and the exception is thrown before the
        /// PIN is stored.
        /// </summary>
        public void SetCertyficate(string SerialNumber, string Pin)
        {
            Certyfikat = Certyfikaty.Find((proxy) => proxy.SerialNumber == SerialNumber);
            if (Certyfikat == null)
            {
                throw new InvalidOperationExException(CoreTools.TranslateFormat("Brak certyfikatu o numerze {0}.", SerialNumber));
            }
            PIN = Pin;
        }

        #endregion

        #region Signing Process

        /// <summary>
        /// Serialises the per-document work, so two Sign() calls on the same instance never process
        /// documents at the same time.
        /// </summary>
        private object signLock = new object();

        /// <summary>
        /// Any exception while building, signing or sending is logged with the document and
        /// swallowed, so the batch goes on with the next document.
        /// </summary>
        private void Sign(DokumentHandlowy dokument)
        {
            bool SignReq = true;
            FileCreator files = null;
            try
            {
                files = new FileCreator(dokument, _context);
                files.CreatePdf();

                Gm24DefDokHan DefinicjaExt = _module.Gm24DefsDokHan.WgDefinicja[dokument.Definicja];
                // Signing is needed when the configuration covers all documents, or covers
                // e-invoices only and Rodzaj classifies this document as Faktura.
                SignReq = _module.Config.Ogólne.PodpisywanieDokumentow == PodpisywanieDokumentow.Wszystkie || (_module.Config.Ogólne.PodpisywanieDokumentow == PodpisywanieDokumentow.eFaktury && Rodzaj(dokument, DefinicjaExt) == EDokumentRodzaj.Faktura);
                if (SignReq)
                {
                    _signer.SignFile(files.PdfFile, _module.Config.Ogólne.ZnakowanieCzasem);
                    files.SignedResult = 0; // zakladam, wszystko OK;
                }
                // The XML is created and sent only if no signing was needed or the PDF counts as
                // signed.
                if ((SignReq && files.IsPdfFileSigned) || !SignReq)
                {
                    files.CreateXml();

                    string result;
                    MetodaWysylki metoda;
                    string folderName = DefinicjaExt == null ? string.Empty : DefinicjaExt.KatalogDomyslny;
                    Gm24Kontrahent.Proxy gpr = new Gm24Kontrahent.Proxy(dokument.Kontrahent, _module.Gm24Kontrahenci.WgKontrahent[dokument.Kontrahent]);
                    // Contractors set to receive a link or an attachment get generate-and-send,
                    // with their delivery code and XML flag; all others only get generate.
                    if (gpr.WysylkaDokumentow == WysylkaDokumentow.Link
                        || gpr.WysylkaDokumentow == WysylkaDokumentow.Załącznik)
                    {
                        result = _service.GenerateAndSend(_module.Config.Ogólne.Login, _module.Config.Ogólne.Haslo, "", folderName, files.XmlText, false, false, gpr.WysylkaDokumentowKod, null, false, gpr.WysylkaXml, true);
                        metoda = MetodaWysylki.GenerateSend;
                    }
                    else
                    {
                        result = _service.Generate(_module.Config.Ogólne.Login, _module.Config.Ogólne.Haslo, "", folderName, files.XmlText, false, false);
                        metoda = MetodaWysylki.Generate;
                    }
                    DokumentyUtworzoneDokument wynik = ResultDeserializer.GetDokumentUtworzony(result, 0);

                    // The returned status becomes SendedResult; only 0 lets updateRows store the
                    // result and suppresses the log line.
                    files.SendedResult = (int)wynik.Status;

                    updateRows(dokument, DefinicjaExt, files, metoda);
                    if (!files.IsXmlFileSended)
                    {
                        _log.WriteLine(CoreTools.TranslateFormat("{0} - Status: {1}. {2}.", dokument, wynik.Status, wynik.Komunikat));
                    }
                }
            }
            catch (Exception ex)
            {
                _log.WriteLine(CoreTools.TranslateFormat("{0} - Błąd: {1}.", dokument, ex.Message));
            }
            finally
            {
                if (files != null)
                {
                    // Files are deleted when the setting is Nie, or when it is Wysłane and the
                    // document failed, meaning signing was required but not done or the XML was
                    // not sent. Example: with Wysłane and an exception in CreatePdf, SendedResult
                    // is still -1, so both files are removed; under Wysłane only a fully
                    // successful document keeps its files.
                    if ((_module.Config.Ogólne.ZachowacPliki == ZachowacPliki.Nie) || ((_module.Config.Ogólne.ZachowacPliki == ZachowacPliki.Wysłane) && (((!files.IsPdfFileSigned) && SignReq) || !files.IsXmlFileSended)))
                    {
                        // A path stays empty if its file was never created, hence these checks.
                        if (!string.IsNullOrEmpty(files.PdfFile) && File.Exists(files.PdfFile))
                        {
                            File.Delete(files.PdfFile);
                        }
                        if (!string.IsNullOrEmpty(files.XmlFile) && File.Exists(files.XmlFile))
                        {
                            File.Delete(files.XmlFile);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validation rule that reports an error when a PIN is required but is blank or whitespace.
        /// It is evaluated only for the Invoke action, and two verifiers over the same signer
        /// compare equal and have equal hash codes.
        /// </summary>
        internal class PinRequiredVerifier : Verifier
        {
            private FileSigner _signer;

            public PinRequiredVerifier(FileSigner signer)
            {
                _signer = signer;
            }
            public override VerifierType Type => VerifierType.Error;

            protected override bool IsValid()
            {
                return !_signer._pinRequired || (_signer._pinRequired && !string.IsNullOrWhiteSpace(_signer.PIN));
            }

            public override string Description
            {
                get => CoreTools.Translate("Wymagane wprowadzenie numeru PIN.");
            }

            protected override bool IsAccept(object data, string property, VerifierAction action)
            {
                return action == VerifierAction.Invoke;
            }

            public override bool Equals(object v)
            {
                return v is PinRequiredVerifier other && other._signer.Equals(_signer);
            }

            public override int GetHashCode()
            {
                return _signer.GetHashCode();
            }

            public override object Source => _signer;
        }

        /// <summary>
        /// The certificate is applied once for the whole batch; if none is chosen,
        /// SetSigningCertificate is skipped. The loop casts each row to DokumentHandlowy. The outer
        /// transaction is committed after every document has been tried, because per-document
        /// errors are caught inside Sign(dok).
        /// </summary>
        public void Sign()
        {
            if ((_signer != null) && (Certyfikat != null))
            {
                _signer.SetSigningCertificate(Certyfikat.SerialNumber, PIN);
            }

            using (var lck = _context.Session.Logout(true))
            {
                foreach (DokumentHandlowy dok in ToSignedRows)
                {
                    lock (signLock)
                    {
                        Sign(dok);
                    }
                }
                lck.Commit();
            }
        }

        /// <summary>
        /// Returns Faktura only for a sales definition whose contractor exists, takes electronic
        /// invoices and has an e-invoice period containing the document date; every other case
        /// gives Fiskal. The row visibility check and updateRows use it as well.
        /// </summary>
        public static EDokumentRodzaj Rodzaj(DokumentHandlowy Dokument, Gm24DefDokHan DefDokHandlowegoExt)
        {
            return DefDokHandlowegoExt.Sprzedaz && Dokument.Kontrahent != null && Dokument.Kontrahent.EFaktura == EFaktura.Elektroniczna && Dokument.Kontrahent.EFakturaOkres.Contains(Dokument.Data) ? EDokumentRodzaj.Faktura : EDokumentRodzaj.Fiskal;
        }

        #region Update

        /// <summary>
        /// Runs only for sent documents, in its own transaction. It stores whether the PDF was
        /// signed, and sets the status by send method (own scope for Generate, contractor's scope
        /// for generate-and-send), the kind from Rodzaj, the status date and archive to-do. It also
        /// adds a Sent change entry whose text mentions signing only when the PDF was signed.
        /// </summary>
        private void updateRows(DokumentHandlowy Dokument, Gm24DefDokHan DefinicjaExt, FileCreator files, MetodaWysylki metoda)
        {
            if (files.IsXmlFileSended)
            {
                using (ITransaction t = _session.Logout(true))
                {
                    ((ISignable)Dokument).Signed = files.IsPdfFileSigned;
                    Dokument.EDokumentInfo.Status = metoda == MetodaWysylki.Generate ? EDokumentStatus.WyslanoWeWlasnymZakresie : EDokumentStatus.WyslanoWZakresieKontrahenta;
                    Dokument.EDokumentInfo.Rodzaj = Rodzaj(Dokument, DefinicjaExt);
                    Dokument.EDokumentInfo.StatusData = Date.Now;
                    Dokument.EDokumentInfo.Archiwum = EDokumentArchiwum.ToDo;
                    _session.ChangeInfos.Add(Dokument, ChangeInfoType.Sent, CoreTools.TranslateFormat("Dokument {0} wysłany do archiwum", files.IsPdfFileSigned ? "podpisany i " : ""));
                    t.Commit();
                }
            }
        }

        #endregion

        #endregion

        #region Implementacje interfejsów

        #region ICommittable
        /// <summary>
        /// Committing the action is what runs the whole signing and sending batch.
        /// </summary>
        object ICommittable.OnCommitting(Context cx)
        {
            Sign();

            return null;
        }

        object ICommittable.OnCommitted(Context cx)
        {
            return null;
        }
        #endregion

        #region IApprovable

        /// <summary>
        /// Approval is always allowed and its hooks do nothing; the work happens on commit.
        /// </summary>
        bool IApprovable.IsAllowed => true;
        string IApprovable.ButtonCaption => "Podpisz i wyślij";

        object IApprovable.OnApproving(Context context)
        {
            return null;
        }

        void IApprovable.OnApprove(Context context)
        {
        }

        object IApprovable.OnApproved(Context context)
        {
            return null;
        }

        object IApprovable.OnUndoApproving(Context context)
        {
            return null;
        }

        #endregion

        #endregion
    }
}
