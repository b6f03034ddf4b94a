// Stand-in for the TelroNor GM24 SOAP service: the operations, over a data folder that is the
// service's whole state, so that a tester gives it input by writing files:
//   wyslane/     documents sent with Generate/GenerateAndSend: <id>.xml, <id>.pdf, <id>.status (status code)
//   odebrane/    received documents that a tester drops in: <name>.pdf with <name>.xml beside it;
//                <name>.zaimportowany and <name>.zarchiwizowany mark ConfirmImport and ArchiveDocuments
//   formularze/  consent forms that a tester drops in, one XML file each (UdzielenieZgody,
//                AktualizacjaZgody, OdwolanieZgody); GetForms keeps <msgID>.msg, and
//                ConfirmFormsImport moves the forms to formularze/potwierdzone/
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace GM24Service
{
    public class GM24IntegrationService : IGM24IntegrationService
    {
        static readonly XNamespace Utworzone = "http://www.telronor.example/Schematy";
        static readonly XNamespace Statusy = "http://www.telronor.pl/Schematy";
        static readonly XNamespace Integracja = "TelroNor.pl/Integracja";
        static readonly XNamespace Formularze = "TelroNor.example/Integracja";
        static readonly Dictionary<string, string> NazwyStatusow = new Dictionary<string, string>
        {
            ["01"] = "Wysłano we własnym zakresie",
            ["02"] = "Odebrano we własnym zakresie",
            ["03"] = "Wysłano w zakresie kontrahenta",
            ["04"] = "Odebrano w zakresie kontrahenta",
            ["05"] = "Zaakceptowany"
        };

        readonly string login, haslo, wyslane, odebrane, formularze;
        readonly object blokada = new object();

        public GM24IntegrationService(string katalog, string login, string haslo)
        {
            this.login = login;
            this.haslo = haslo;
            wyslane = Directory.CreateDirectory(Path.Combine(katalog, "wyslane")).FullName;
            odebrane = Directory.CreateDirectory(Path.Combine(katalog, "odebrane")).FullName;
            formularze = Directory.CreateDirectory(Path.Combine(katalog, "formularze")).FullName;
        }

        void Zaloguj(string login, string password)
        {
            if (login != this.login || password != haslo)
                throw new FaultException("Nieprawidłowy login lub hasło.");
        }

        static string Wartosc(XElement xml, string nazwa) =>
            xml?.DescendantsAndSelf().FirstOrDefault(e => e.Name.LocalName == nazwa && !e.HasElements)?.Value;

        static DateTime? DataDokumentu(XElement xml) =>
            DateTime.TryParse(Wartosc(xml, "Data"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var data) ? data : null;

        static string Data(DateTime data) => data.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        public string Generate(string login, string password, string templateName, string folderName, string xml, bool encrypt) =>
            Utworz(login, password, xml, "01");

        public string GenerateAndSend(string login, string password, string templateName, string folderName, string xml, bool encrypt, string deliveryMethodCode, DateTime? sendingDate, bool sendXml) =>
            Utworz(login, password, xml, "03");

        /// <summary>Keeps the document under its identifier with the PDF it carries and the status code given.</summary>
        string Utworz(string login, string password, string xml, string kod)
        {
            Zaloguj(login, password);
            XElement dokument = null;
            try { dokument = XElement.Parse(xml); } catch (XmlException) { }
            var identyfikator = Wartosc(dokument, "Identyfikator");
            var wynik = new XElement(Utworzone + "Dokument",
                new XElement(Utworzone + "Identyfikator", identyfikator),
                new XElement(Utworzone + "Nazwa", Wartosc(dokument, "Numer")),
                new XElement(Utworzone + "Data", Wartosc(dokument, "Data")));
            lock (blokada)
            {
                var plik = string.IsNullOrEmpty(identyfikator) ? null : Path.Combine(wyslane, Uri.EscapeDataString(identyfikator));
                if (plik == null)
                    wynik.Add(new XElement(Utworzone + "Status", "Nieprawidlowy"), new XElement(Utworzone + "Komunikat", "Nieprawidłowy XML dokumentu."));
                else if (File.Exists(plik + ".xml"))
                    wynik.Add(new XElement(Utworzone + "Status", "Nieunikalny"), new XElement(Utworzone + "Komunikat", "Dokument " + identyfikator + " już jest w archiwum."));
                else
                {
                    File.WriteAllText(plik + ".xml", xml);
                    var pdf = Wartosc(dokument, "PdfFile");
                    if (!string.IsNullOrEmpty(pdf))
                        File.WriteAllBytes(plik + ".pdf", Convert.FromBase64String(pdf));
                    File.WriteAllText(plik + ".status", kod);
                    wynik.Add(new XElement(Utworzone + "Status", "Utworzony"), new XElement(Utworzone + "Kod", kod));
                }
            }
            return new XElement(Utworzone + "DokumentyUtworzone", wynik).ToString();
        }

        class Wyslany
        {
            public string Identyfikator, Numer, Kod;
            public DateTime? Data;
            public DateTime Wyslania, Zmiany;
        }

        IEnumerable<Wyslany> Wyslane() =>
            Directory.GetFiles(wyslane, "*.status").Select(status =>
            {
                var plik = Path.ChangeExtension(status, null);
                var xml = XElement.Parse(File.ReadAllText(plik + ".xml"));
                return new Wyslany
                {
                    Identyfikator = Uri.UnescapeDataString(Path.GetFileName(plik)),
                    Numer = Wartosc(xml, "Numer"),
                    Data = DataDokumentu(xml),
                    Kod = File.ReadAllText(status).Trim(),
                    Wyslania = File.GetLastWriteTime(plik + ".xml"),
                    Zmiany = File.GetLastWriteTime(status)
                };
            });

        static bool W(DateTime? wartosc, DateTime? od, DateTime? @do) =>
            (od == null || wartosc >= od) && (@do == null || wartosc <= @do);

        public string GetSentDocumentsStatus(string login, string password, string name, string sourceID, string statusCode, DateTime? docDateFrom, DateTime? docDateTo, DateTime? sendingDateFrom, DateTime? sendingDateTo, DateTime? statusChangedFrom, DateTime? statusChangedTo)
        {
            Zaloguj(login, password);
            lock (blokada)
            {
                var dokumenty = Wyslane().Where(d =>
                    (string.IsNullOrEmpty(name) || d.Numer == name)
                    && (string.IsNullOrEmpty(sourceID) || d.Identyfikator == sourceID)
                    && (string.IsNullOrEmpty(statusCode) || d.Kod == statusCode)
                    && W(d.Data, docDateFrom, docDateTo)
                    && W(d.Wyslania, sendingDateFrom, sendingDateTo)
                    && W(d.Zmiany, statusChangedFrom, statusChangedTo));
                return new XElement(Statusy + "StatusyDokumentow", dokumenty.Select(d =>
                    new XElement(Statusy + "Dokument",
                        new XElement(Statusy + "Identyfikator", d.Identyfikator),
                        new XElement(Statusy + "Nazwa", d.Numer),
                        new XElement(Statusy + "Data", d.Data?.ToString("yyyy-MM-dd")),
                        new XElement(Statusy + "Status",
                            new XElement(Statusy + "Kod", d.Kod),
                            new XElement(Statusy + "Nazwa", NazwyStatusow.GetValueOrDefault(d.Kod, d.Kod)),
                            new XElement(Statusy + "Data", Data(d.Zmiany)))))).ToString();
            }
        }

        public byte[] GetDocumentImage(string login, string password, DocumentID docID)
        {
            Zaloguj(login, password);
            var pdf = Path.Combine(wyslane, Uri.EscapeDataString(docID?.SourceID ?? "")) + ".pdf";
            lock (blokada)
            {
                if (string.IsNullOrEmpty(docID?.SourceID) || !File.Exists(pdf))
                    throw new FaultException("Brak dokumentu " + docID?.SourceID + " w archiwum.");
                return File.ReadAllBytes(pdf);
            }
        }

        class Odebrany
        {
            public string Plik, Id, Identyfikator, Numer;
            public XElement Xml;
            public DateTime Data;
        }

        IEnumerable<Odebrany> Odebrane() =>
            Directory.GetFiles(odebrane, "*.pdf").Select(pdf =>
            {
                var plik = Path.ChangeExtension(pdf, null);
                var xml = File.Exists(plik + ".xml") ? XElement.Parse(File.ReadAllText(plik + ".xml")) : null;
                return new Odebrany
                {
                    Plik = plik,
                    Id = (BitConverter.ToInt64(SHA256.HashData(Encoding.UTF8.GetBytes(Path.GetFileName(plik)))) & long.MaxValue).ToString(),
                    Identyfikator = Wartosc(xml, "Identyfikator"),
                    Numer = Wartosc(xml, "Numer") ?? Path.GetFileName(plik),
                    Data = DataDokumentu(xml) ?? File.GetLastWriteTime(pdf),
                    Xml = xml
                };
            });

        public string GetReceivedDocuments2(string login, string password, bool notImportedOnly, string templateName, string docName, string statusCode, DateTime? docDateFrom, DateTime? docDateTo, DateTime? sendingDateFrom, DateTime? sendingDateTo, DateTime? statusChangedFrom, DateTime? statusChangedTo, bool includePDF, bool includeXML, bool includeAttachments)
        {
            Zaloguj(login, password);
            lock (blokada)
            {
                return new XElement(Integracja + "Dokumenty", Odebrane()
                    .Where(d => !notImportedOnly || !File.Exists(d.Plik + ".zaimportowany"))
                    .Select(d => new XElement(Integracja + "Dokument",
                        new XElement(Integracja + "ID", d.Id),
                        new XElement(Integracja + "Numer", d.Numer),
                        new XElement(Integracja + "Data", d.Data.ToString("yyyy-MM-dd")),
                        new XElement(Integracja + "DataPrzyjecia", File.GetLastWriteTime(d.Plik + ".pdf").ToString("s")),
                        File.Exists(d.Plik + ".zarchiwizowany") ? new XElement(Integracja + "DataArchiwizacji", File.GetLastWriteTime(d.Plik + ".zarchiwizowany").ToString("s")) : null,
                        includePDF ? new XElement(Integracja + "PDF", Convert.ToBase64String(File.ReadAllBytes(d.Plik + ".pdf"))) : null,
                        includeXML && d.Xml != null ? new XElement(Integracja + "Dane", Convert.ToBase64String(File.ReadAllBytes(d.Plik + ".xml"))) : null))).ToString();
            }
        }

        /// <summary>The received documents that the identifiers name: by GM24 ID, else by source ID, else by number.</summary>
        List<Odebrany> Wskazane(DocumentID[] docIDs)
        {
            var odebrane = Odebrane().ToList();
            return (docIDs ?? new DocumentID[0]).Select(id => odebrane.FirstOrDefault(d =>
                    !string.IsNullOrEmpty(id.GM24ID) ? d.Id == id.GM24ID
                    : !string.IsNullOrEmpty(id.SourceID) ? d.Identyfikator == id.SourceID
                    : d.Numer == id.Name)
                ?? throw new FaultException("Brak dokumentu " + (id.GM24ID ?? id.SourceID ?? id.Name) + " w archiwum."))
                .ToList();
        }

        public void ConfirmImport(string login, string password, DocumentID[] docIDs) => Oznacz(login, password, docIDs, ".zaimportowany");

        public void ArchiveDocuments(string login, string password, DocumentID[] docIDs) => Oznacz(login, password, docIDs, ".zarchiwizowany");

        void Oznacz(string login, string password, DocumentID[] docIDs, string znacznik)
        {
            Zaloguj(login, password);
            lock (blokada)
                foreach (var dokument in Wskazane(docIDs))
                    File.WriteAllText(dokument.Plik + znacznik, "");
        }

        public string GetForms(string login, string password, string[] codes)
        {
            Zaloguj(login, password);
            var msgID = Guid.NewGuid().ToString();
            var wynik = new XElement(Formularze + "Formularze", new XAttribute("msgID", msgID), new XAttribute("sent", DateTime.Now.ToString("s")));
            lock (blokada)
            {
                var pliki = new List<string>();
                foreach (var plik in Directory.GetFiles(formularze, "*.xml").OrderBy(p => p, StringComparer.Ordinal))
                {
                    var formularz = XElement.Parse(File.ReadAllText(plik));
                    if ((codes ?? new string[0]).Contains(formularz.Name.LocalName))
                    {
                        wynik.Add(formularz);
                        pliki.Add(Path.GetFileName(plik));
                    }
                }
                if (pliki.Count > 0)
                    File.WriteAllLines(Path.Combine(formularze, msgID + ".msg"), pliki);
            }
            return wynik.ToString();
        }

        public void ConfirmFormsImport(string login, string password, string msgID)
        {
            Zaloguj(login, password);
            var wiadomosc = Path.Combine(formularze, Path.GetFileName(msgID ?? "") + ".msg");
            lock (blokada)
            {
                if (string.IsNullOrEmpty(msgID) || !File.Exists(wiadomosc))
                    throw new FaultException("Nieznana wiadomość " + msgID + ".");
                var potwierdzone = Directory.CreateDirectory(Path.Combine(formularze, "potwierdzone")).FullName;
                foreach (var plik in File.ReadAllLines(wiadomosc).Where(p => File.Exists(Path.Combine(formularze, p))))
                    File.Move(Path.Combine(formularze, plik), Path.Combine(potwierdzone, plik), true);
                File.Delete(wiadomosc);
            }
        }
    }
}
