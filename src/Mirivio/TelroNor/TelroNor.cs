namespace Mirivio.TelroNor
{
    using Mirivio.Business;
    using Mirivio.CRM;
    using Mirivio.Handel;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel.Description;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.IO;
    using System.Xml;
    using Mirivio.Types;
    using Mirivio.Core;
    using System.Linq;
    using Mirivio.Kasa;
    using Mirivio.Business.App;
    using Mirivio.Tools;
    using Mirivio.Business.UI;
    using Mirivio.Business.Licence;
    using System.Security.Cryptography.X509Certificates;
    using Mirivio.Towary;

    #region ISignableWorkerTable

    public class ISignableWorkerTable : Mirivio.Business.ContextBase
    {
        public ISignableWorkerTable(Mirivio.Business.Context context) :
        base(context)
        {
        }

        [Context]
        public Mirivio.Handel.DokumentHandlowy[] SignedRows { get; set; } // do podpisywania DokumentHandlowy

        [Action("e-dokumenty/Podpisz i &wyślij dokumenty", Target = ActionTarget.ToolbarWithText, Priority = 4,
            Mode = ActionMode.Progress | ActionMode.SingleSession | ActionMode.NewTransaction, CommandShortcut = Mirivio.Commands.CommandShortcut.CtrlShiftW)]
        public object ExecTable()
        {
            Tools.CheckLicence(base.Session);

            bool withPin = false;
            int licznik = 0;

            foreach (var dok in SignedRows)
            {
                TraceInfo.WriteProgress("Podpisywanie " + dok.Numer);
                bool withPinTemp = check(dok);
                if (!withPin)
                    withPin = withPinTemp;

                licznik++;
                TraceInfo.SetProgressBar(100 * licznik / SignedRows.Length);
            }

            var signer = new FileSigner(this.Session, base.Context)
            {
                ToSignedRows = this.SignedRows
            };

            if (withPin)
            {
                TraceInfo.WriteProgress("Wysyłanie...");
                this.Session.Verifiers.Add(new FileSigner.PinRequiredVerifier(signer));
                return signer;
            }

            TraceInfo.WriteProgress("Wysyłanie...");
            signer.Sign();
            return null;

        }

        private bool check(Mirivio.Handel.DokumentHandlowy Dokument)
        {

            if (Dokument == null)
                throw new ArgumentNullException(Mirivio.Tools.CoreTools.Translate("Dokument"));

            if (Dokument.Kontrahent == null)
                throw new RowException(Dokument, Mirivio.Tools.CoreTools.Translate("Dokument nie ma przypisanego kontrahenta."));

            if (!Dokument.Zatwierdzony)
                throw new RowException(Dokument, "Dokument nie został zatwierdzony.");

            if (Dokument.EDokumentInfo.Podpisany || Dokument.EDokumentInfo.Status != EDokumentStatus.Niewysłane)
                throw new RowException(Dokument, Mirivio.Tools.CoreTools.Translate("Dokument został już podpisany lub wysłany do archiwum."));

            var module = TelroNorModule.GetInstance(Dokument);

            Gm24DefDokHan gm24DefDokHan = module.Gm24DefsDokHan.WgDefinicja[Dokument.Definicja];
            if (gm24DefDokHan == null || gm24DefDokHan != null && gm24DefDokHan.SchematDanych == null
                || gm24DefDokHan != null && gm24DefDokHan.SchematDanych != null && gm24DefDokHan.SchematDanych.Blokada)
                throw new RowException(Dokument, Mirivio.Tools.CoreTools.Translate("Nieustawiona lub zablokowana definicja komunikatu XML GreenMail 24."));

            if (!module.Config.Ogólne.WysylkaWszystkichDokumentow)
            {
                if (Dokument.Kontrahent == null || Dokument.Kontrahent.EFaktura != EFaktura.Elektroniczna
                    || !(Dokument.Kontrahent.EFakturaOkres.Contains(Dokument.Data)))
                    throw new RowException(Dokument, Mirivio.Tools.CoreTools.Translate("Nie można podpisać i wysłać wszystkich dokumentów."));
            }

            return module.Config.Ogólne.PodpisywanieDokumentow == PodpisywanieDokumentow.Wszystkie
                || module.Config.Ogólne.PodpisywanieDokumentow == PodpisywanieDokumentow.eFaktury
                    && FileSigner.Rodzaj(Dokument, gm24DefDokHan) == EDokumentRodzaj.Faktura;
        }

        public static bool IsVisibleExecTable(Mirivio.Business.Context context)
        {
            // sprawdzenie czy na sesji jest dodatek TelroNor
            return Gm24LicenceService.IsAddinLicence(context.Session);
        }
    }
    #endregion

    #region KontrahenciPobierzZgodyWorker
    public class KontrahenciPobierzZgodyWorker : Mirivio.Business.ContextBase
    {
        public KontrahenciPobierzZgodyWorker(Mirivio.Business.Context context) :
        base(context)
        {
        }

        TelroNorModule module;
        private TelroNorModule Module
        {
            get => module ?? (module = TelroNorModule.GetInstance(Context.Session));
        }

        TelroNorService telroNorService;
        private TelroNorService TelroNorService
        {
            get => telroNorService ?? (telroNorService = new TelroNorService(Module.Config.Ogólne.Konto));
        }

        private string[] formsType = new string[] { "UdzielenieZgody", "AktualizacjaZgody", "OdwolanieZgody" };

        [Action("Pobierz zgody na e-faktury", Target = ActionTarget.ToolbarWithText, Priority = 5, Mode = ActionMode.ConfirmSave)]
        public object Pobierz()
        {
            Formularze formularze = ResultDeserializer.GetForms(TelroNorService.GetForms(Module.Config.Ogólne.Login, Module.Config.Ogólne.Haslo, formsType));

            ZgodyOdbiorcow zgodyOdbiorcow = new ZgodyOdbiorcow(formularze.msgID);

            if (formularze.Items != null && formularze.Items.Length > 0)
            {
                using (var session = base.Context.Session.Login.CreateSession(false, false))
                {
                    using (var t = session.Logout(true))
                    {
                        Mirivio.CRM.CRMModule crm = Mirivio.CRM.CRMModule.GetInstance(session);

                        foreach (var item in formularze.Items)
                        {
                            if (item is UdzielenieZgodyDef)
                            {
                                UdzielenieZgodyDef udzielenieZgodyDef = item as UdzielenieZgodyDef;

                                Mirivio.CRM.Kontrahent kontrahent = wyszukajKontrahenta(crm, udzielenieZgodyDef.Odbiorca.NIP);

                                if (kontrahent != null) // zgoda ok i znaleziony kontrahent
                                {
                                    kontrahent.EFaktura = EFaktura.Elektroniczna;
                                    kontrahent.EFakturaOkres = new FromTo(new Date(udzielenieZgodyDef.Parametry.DataUdzielenia), Date.MaxValid);
                                    zgodyOdbiorcow.Zgody.Add(new ZgodaOdbiorcy(kontrahent, udzielenieZgodyDef));
                                    dodajKontakty(kontrahent, udzielenieZgodyDef.Parametry);
                                }
                                else // zgoda ok, brak kontrahenta
                                {
                                    zgodyOdbiorcow.Zgody.Add(new ZgodaOdbiorcy(null, udzielenieZgodyDef));
                                }
                            }

                            if (item is OdwolanieZgodyDef)
                            {
                                OdwolanieZgodyDef odwolanieZgodyDef = item as OdwolanieZgodyDef;

                                Mirivio.CRM.Kontrahent kontrahent = wyszukajKontrahenta(crm, odwolanieZgodyDef.Odbiorca.NIP);

                                if (kontrahent != null && kontrahent.EFaktura == EFaktura.Elektroniczna) // zgoda ok i znaleziony kontrahent i odbiorca jeszcze jest jako e-faktura
                                {
                                    Date date = new Date(odwolanieZgodyDef.Parametry.DataOdwolania);

                                    if (kontrahent.EFakturaOkres.Contains(date))
                                        kontrahent.EFakturaOkres = new FromTo(kontrahent.EFakturaOkres.From, new Date(odwolanieZgodyDef.Parametry.DataOdwolania));

                                    zgodyOdbiorcow.Zgody.Add(new ZgodaOdbiorcy(kontrahent, odwolanieZgodyDef));
                                }
                                else // zgoda ok, brak kontrahenta
                                {
                                    zgodyOdbiorcow.Zgody.Add(new ZgodaOdbiorcy(null, odwolanieZgodyDef));
                                }
                            }

                            if (item is AktualizacjaZgodyDef)
                            {
                                AktualizacjaZgodyDef aktualizacjaZgodyDef = item as AktualizacjaZgodyDef;

                                Mirivio.CRM.Kontrahent kontrahent = wyszukajKontrahenta(crm, aktualizacjaZgodyDef.Odbiorca.NIP);

                                if (kontrahent != null && kontrahent.EFaktura == EFaktura.Elektroniczna) // zgoda ok i znaleziony kontrahent i odbiorca jest e-faktura
                                {
                                    zgodyOdbiorcow.Zgody.Add(new ZgodaOdbiorcy(kontrahent, aktualizacjaZgodyDef));
                                    aktualizujKontakty(kontrahent, aktualizacjaZgodyDef.Parametry);
                                }
                                else // zgoda ok, brak kontrahenta
                                {
                                    zgodyOdbiorcow.Zgody.Add(new ZgodaOdbiorcy(null, aktualizacjaZgodyDef));
                                }
                            }
                        }
                        t.Commit();
                    }

                    session.Save();
                    TelroNorService.ConfirmFormsImport(Module.Config.Ogólne.Login, Module.Config.Ogólne.Haslo, formularze.msgID);
                }
            }

            return zgodyOdbiorcow;
        }

        private void aktualizujKontakty(Mirivio.CRM.Kontrahent kontrahent, AktualizacjaZgodyDefParametry parametry)
        {
            usunCel(kontrahent, "eFaktura");
            usunCel(kontrahent, "eFakturaCC");

            dodajKontakt(kontrahent, parametry.AdresEmail, "eFaktura");
            dodajKontakt(kontrahent, parametry.AdresEmailCC1, "eFakturaCC");
            dodajKontakt(kontrahent, parametry.AdresEmailCC2, "eFakturaCC");
        }

        private void usunCel(Mirivio.CRM.Kontrahent kontrahent, string cel)
        {
            var skategoria = CoreModule.GetInstance(kontrahent.Session).Slowniki.WgKategoria["CeleKontaktow", cel];
            if (skategoria == null)
                return;

            foreach (DaneKontaktowe dk in CoreModule.GetInstance(kontrahent.Session).DaneKnt.WgHost[kontrahent, CoreModule.GetInstance(kontrahent.Session).RodzajeKontaktow[RodzajeKontaktow.AdresEmail]])
            {
                foreach (Mirivio.Core.CelKontaktu ck in dk.CeleKontaktu)
                {
                    if (ck.Cel == skategoria)
                        ck.Delete();
                }
            }
        }

        private Mirivio.CRM.Kontrahent wyszukajKontrahenta(Mirivio.CRM.CRMModule crm, string nipK)
        {
            Mirivio.CRM.Kontrahent kontrahent = null;
            if (!String.IsNullOrEmpty(nipK))
            {
                string symbolKraju, nr;

                EuVat.Split(nipK.Replace("-", "").Replace(" ", ""), out symbolKraju, out nr);
                if (symbolKraju == "")
                    symbolKraju = "PL";

                kontrahent = crm.Kontrahenci.WgEuVAT[symbolKraju + nr].GetNext();
                if (kontrahent == null && symbolKraju == "PL")
                    kontrahent = crm.Kontrahenci.WgEuVAT[nr].GetNext();
            }

            return kontrahent;
        }

        private void dodajKontakty(Mirivio.CRM.Kontrahent kontrahent, UdzielenieZgodyDefParametry udzielenieZgodyDefParametry)
        {
            dodajKontakt(kontrahent, udzielenieZgodyDefParametry.AdresEmail, "eFaktura");
            dodajKontakt(kontrahent, udzielenieZgodyDefParametry.AdresEmailCC1, "eFakturaCC");
            dodajKontakt(kontrahent, udzielenieZgodyDefParametry.AdresEmailCC2, "eFakturaCC");
        }

        private void dodajKontakt(Mirivio.CRM.Kontrahent kontrahent, string mail, string cel)
        {
            if (string.IsNullOrEmpty(mail)) return;
            var celK = CoreModule.GetInstance(kontrahent.Session).Slowniki.WgKategoria["CeleKontaktow", cel];
            if (celK == null) return;

            var daneKontaktowe = CoreModule.GetInstance(kontrahent.Session).DaneKnt.WgHost[kontrahent, CoreModule.GetInstance(kontrahent.Session).RodzajeKontaktow[RodzajeKontaktow.AdresEmail]].Cast<DaneKontaktowe>().FirstOrDefault(dk => dk.Kontakt == mail);

            if (daneKontaktowe == null)
            {
                daneKontaktowe = new DaneKontaktowe
                {
                    Host = kontrahent
                };
                CoreModule.GetInstance(kontrahent.Session).DaneKnt.AddRow(daneKontaktowe);
                daneKontaktowe.Rodzaj = CoreModule.GetInstance(kontrahent.Session).RodzajeKontaktow[RodzajeKontaktow.AdresEmail];
                daneKontaktowe.Kontakt = mail;
            }

            var celKontaktu = daneKontaktowe.CeleKontaktu.Cast<Mirivio.Core.CelKontaktu>().FirstOrDefault(ck => ck.Cel == celK);
            if (celKontaktu == null)
            {
                celKontaktu = new Mirivio.Core.CelKontaktu
                {
                    DaneKontaktowe = daneKontaktowe
                };

                CoreModule.GetInstance(kontrahent.Session).CeleKontaktow.AddRow(celKontaktu);
                celKontaktu.Cel = celK;
            }
        }

        public static bool IsVisiblePobierz(Mirivio.Business.Context context)
        {
            // sprawdzenie czy na sesji jest dodatek TelroNor
            return Gm24LicenceService.IsAddinLicence(context.Session);
        }
    }
    #endregion   

    #region KontrahentArchiwumService : IKontrahentArchiwumService

    // uruchamiane po zapisaniu rekordu kontrahent
    class KontrahentArchiwumService : Mirivio.CRM.IKontrahentArchiwumService
    {
        #region IKontrahentArchiwumService Members

        // zapisanie wartosci pola e-fakturowania w tym przypadku jako posredni
        public void EFakturaZmiana(Mirivio.CRM.KontrahentArchiwumArgs args)
        {
            TelroNorModule.GetInstance(args.Kontrahent).Gm24Kontrahenci.GetGm24Kontrahent
                (args.Kontrahent).eFakturaGM24 = args.Kontrahent.EFaktura == EFaktura.Elektroniczna;
        }

        #endregion

    }
    #endregion

    #region ResultDeserializer
    class ResultDeserializer
    {
        #region ResultDeserializer Members
        public static DokumentyUtworzone GetDokumentyUtworzone(string ResultXml)
        {
            DokumentyUtworzone Result = new DokumentyUtworzone();
            XmlSerializer xs = new XmlSerializer(Result.GetType());
            StringReader sr = new StringReader(ResultXml);
            Result = (DokumentyUtworzone)xs.Deserialize(sr);
            return Result;
        }
        public static DokumentyUtworzoneDokument GetDokumentUtworzony(string ResultXml, int Index)
        {
            DokumentyUtworzoneDokument Result = null;

            DokumentyUtworzone Doc = GetDokumentyUtworzone(ResultXml);
            if (Doc != null && Doc.Dokument != null && Doc.Dokument.Length >= (Index + 1))
                Result = Doc.Dokument[Index];

            return Result;
        }
        public static StatusyDokumentow GetStatusyDokumentow(string ResultXml)
        {
            StatusyDokumentow Result = new StatusyDokumentow();
            XmlSerializer xs = new XmlSerializer(Result.GetType());
            StringReader sr = new StringReader(ResultXml);
            Result = (StatusyDokumentow)xs.Deserialize(sr);
            return Result;
        }
        public static StatusyDokumentowDokument GetStatusDokumentu(string ResultXml, int Index)
        {
            StatusyDokumentowDokument Result = null;

            StatusyDokumentow Doc = GetStatusyDokumentow(ResultXml);
            if (Doc != null && Doc.Dokument != null && Doc.Dokument.Length >= (Index + 1))
                Result = Doc.Dokument[Index];

            return Result;
        }

        public static Dokumenty GetReceivedDocuments2(string ResultXml)
        {
            Dokumenty Result = new Dokumenty();
            XmlSerializer xs = new XmlSerializer(Result.GetType());
            StringReader sr = new StringReader(ResultXml);
            Result = (Dokumenty)xs.Deserialize(sr);
            return Result;
        }

        public static Formularze GetForms (string ResultXml)
        {
            Formularze Result = new Formularze();
            XmlSerializer xs = new XmlSerializer(Result.GetType());
            StringReader sr = new StringReader(ResultXml);
            Result = (Formularze)xs.Deserialize(sr);
            return Result;
        }
        #endregion
    }
    #endregion

    #region StartKomunikat : ILoginListenerUI
    public class StartKomunikat : Mirivio.Business.App.ILoginListenerUI
    {
        private Session session;

        public void AfterLoginResult(AfterLoginResultArgs args)
        {
            session = args.Context.Session;

            if (!TelroNorModule.GetInstance(session).Config.Ogólne.Zapamietaj)
                args.Values.Add(new MessageBoxInformation("TelroNor")
                {
                    Type = MessageBoxInformationType.Information,
                    Text = "Ustaw parametr konfiguracji GM24 dotyczący zachowania plików.",
                    OKHandler = Zapamietaj
                });
        }

        public object Zapamietaj()
        {
            using (var session2 = session.Login.CreateSession(false, true))
            {
                using (var t = session2.Logout(true))
                {
                    TelroNorModule.GetInstance(session2).Config.Ogólne.Zapamietaj = true;
                    t.Commit();
                }
                session2.Save();
            }
            return null;
        }
    }
    #endregion

    public static class Tools
    {
        public static void CheckLicence(Session session)
        {
            session.Login.CheckAddinLicence("Mirivio", "Mirivio.TelroNor");
        }
    }

    #region Formularze imports
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.telronor.example/Schematy")]
    [XmlRoot(Namespace = "http://www.telronor.example/Schematy", IsNullable = false)]
    public partial class DokumentyUtworzone
    {

        private DokumentyUtworzoneDokument[] dokumentField;

        /// <remarks/>
        [XmlElement("Dokument")]
        public DokumentyUtworzoneDokument[] Dokument
        {
            get
            {
                return this.dokumentField;
            }
            set
            {
                this.dokumentField = value;
            }
        }
    }
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.telronor.example/Schematy")]
    public partial class DokumentyUtworzoneDokument
    {

        private string identyfikatorField;

        private string nazwaField;

        private string rodzajField;

        private string dataField;

        private string emailField;

        private DokumentyUtworzoneDokumentStatus statusField;

        private string kodField;

        private string komunikatField;

        /// <remarks/>
        public string Identyfikator
        {
            get
            {
                return this.identyfikatorField;
            }
            set
            {
                this.identyfikatorField = value;
            }
        }

        /// <remarks/>
        public string Nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                this.nazwaField = value;
            }
        }

        /// <remarks/>
        public string Rodzaj
        {
            get
            {
                return this.rodzajField;
            }
            set
            {
                this.rodzajField = value;
            }
        }

        /// <remarks/>
        public string Data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }

        /// <remarks/>
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }

        /// <remarks/>
        public DokumentyUtworzoneDokumentStatus Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
        public string Kod
        {
            get
            {
                return this.kodField;
            }
            set
            {
                this.kodField = value;
            }
        }

        /// <remarks/>
        public string Komunikat
        {
            get
            {
                return this.komunikatField;
            }
            set
            {
                this.komunikatField = value;
            }
        }
    }

    [GeneratedCode("xsd", "2.0.50727.3038")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "TelroNor.example/Integracja")]
    [XmlRoot(Namespace = "TelroNor.example/Integracja", IsNullable = false)]
    public partial class Formularze
    {

        private object[] itemsField;

        private string msgIDField;

        private System.DateTime sentField;

        /// <remarks/>
        [XmlElement("AktualizacjaZgody", typeof(AktualizacjaZgodyDef))]
        [XmlElement("OdwolanieZgody", typeof(OdwolanieZgodyDef))]
        [XmlElement("UdzielenieZgody", typeof(UdzielenieZgodyDef))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string msgID
        {
            get
            {
                return this.msgIDField;
            }
            set
            {
                this.msgIDField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public System.DateTime sent
        {
            get
            {
                return this.sentField;
            }
            set
            {
                this.sentField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "TelroNor.example/Integracja")]
    public partial class AktualizacjaZgodyDef
    {

        private System.DateTime dataWypelnieniaField;

        private OdbiorcaDef odbiorcaField;

        private WeryfikacjaDef weryfikacjaField;

        private AktualizacjaZgodyDefParametry parametryField;

        /// <remarks/>
        public System.DateTime DataWypelnienia
        {
            get
            {
                return this.dataWypelnieniaField;
            }
            set
            {
                this.dataWypelnieniaField = value;
            }
        }

        /// <remarks/>
        public OdbiorcaDef Odbiorca
        {
            get
            {
                return this.odbiorcaField;
            }
            set
            {
                this.odbiorcaField = value;
            }
        }

        /// <remarks/>
        public WeryfikacjaDef Weryfikacja
        {
            get
            {
                return this.weryfikacjaField;
            }
            set
            {
                this.weryfikacjaField = value;
            }
        }

        /// <remarks/>
        public AktualizacjaZgodyDefParametry Parametry
        {
            get
            {
                return this.parametryField;
            }
            set
            {
                this.parametryField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "TelroNor.example/Integracja")]
    public partial class OdbiorcaDef
    {

        private string nazwaField;

        private AdresDef adresField;

        private string nIPField;

        private string telefonField;

        private string faksField;

        private string emailField;

        /// <remarks/>
        public string Nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                this.nazwaField = value;
            }
        }

        /// <remarks/>
        public AdresDef Adres
        {
            get
            {
                return this.adresField;
            }
            set
            {
                this.adresField = value;
            }
        }

        /// <remarks/>
        public string NIP
        {
            get
            {
                return this.nIPField;
            }
            set
            {
                this.nIPField = value;
            }
        }

        /// <remarks/>
        public string Telefon
        {
            get
            {
                return this.telefonField;
            }
            set
            {
                this.telefonField = value;
            }
        }

        /// <remarks/>
        public string Faks
        {
            get
            {
                return this.faksField;
            }
            set
            {
                this.faksField = value;
            }
        }

        /// <remarks/>
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "TelroNor.example/Integracja")]
    public partial class AdresDef
    {

        private string ulicaNrDomuField;

        private string kodPocztowyField;

        private string miejscowoscField;

        /// <remarks/>
        public string UlicaNrDomu
        {
            get
            {
                return this.ulicaNrDomuField;
            }
            set
            {
                this.ulicaNrDomuField = value;
            }
        }

        /// <remarks/>
        public string KodPocztowy
        {
            get
            {
                return this.kodPocztowyField;
            }
            set
            {
                this.kodPocztowyField = value;
            }
        }

        /// <remarks/>
        public string Miejscowosc
        {
            get
            {
                return this.miejscowoscField;
            }
            set
            {
                this.miejscowoscField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "TelroNor.example/Integracja")]
    public partial class OdwolanieZgodyDef
    {

        private System.DateTime dataWypelnieniaField;

        private OdbiorcaDef odbiorcaField;

        private WeryfikacjaDef weryfikacjaField;

        private OdwolanieZgodyDefParametry parametryField;

        /// <remarks/>
        public System.DateTime DataWypelnienia
        {
            get
            {
                return this.dataWypelnieniaField;
            }
            set
            {
                this.dataWypelnieniaField = value;
            }
        }

        /// <remarks/>
        public OdbiorcaDef Odbiorca
        {
            get
            {
                return this.odbiorcaField;
            }
            set
            {
                this.odbiorcaField = value;
            }
        }

        /// <remarks/>
        public WeryfikacjaDef Weryfikacja
        {
            get
            {
                return this.weryfikacjaField;
            }
            set
            {
                this.weryfikacjaField = value;
            }
        }

        /// <remarks/>
        public OdwolanieZgodyDefParametry Parametry
        {
            get
            {
                return this.parametryField;
            }
            set
            {
                this.parametryField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "TelroNor.example/Integracja")]
    public partial class WeryfikacjaDef
    {

        private string dana1Field;

        private string dana2Field;

        private string dana3Field;

        /// <remarks/>
        public string Dana1
        {
            get
            {
                return this.dana1Field;
            }
            set
            {
                this.dana1Field = value;
            }
        }

        /// <remarks/>
        public string Dana2
        {
            get
            {
                return this.dana2Field;
            }
            set
            {
                this.dana2Field = value;
            }
        }

        /// <remarks/>
        public string Dana3
        {
            get
            {
                return this.dana3Field;
            }
            set
            {
                this.dana3Field = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "TelroNor.example/Integracja")]
    public partial class OdwolanieZgodyDefParametry
    {

        private System.DateTime dataUdzieleniaField;

        private System.DateTime dataOdwolaniaField;

        /// <remarks/>
        public System.DateTime DataUdzielenia
        {
            get
            {
                return this.dataUdzieleniaField;
            }
            set
            {
                this.dataUdzieleniaField = value;
            }
        }

        /// <remarks/>
        public System.DateTime DataOdwolania
        {
            get
            {
                return this.dataOdwolaniaField;
            }
            set
            {
                this.dataOdwolaniaField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "TelroNor.example/Integracja")]
    public partial class UdzielenieZgodyDef
    {

        private System.DateTime dataWypelnieniaField;

        private OdbiorcaDef odbiorcaField;

        private WeryfikacjaDef weryfikacjaField;

        private UdzielenieZgodyDefParametry parametryField;

        /// <remarks/>
        public System.DateTime DataWypelnienia
        {
            get
            {
                return this.dataWypelnieniaField;
            }
            set
            {
                this.dataWypelnieniaField = value;
            }
        }

        /// <remarks/>
        public OdbiorcaDef Odbiorca
        {
            get
            {
                return this.odbiorcaField;
            }
            set
            {
                this.odbiorcaField = value;
            }
        }

        /// <remarks/>
        public WeryfikacjaDef Weryfikacja
        {
            get
            {
                return this.weryfikacjaField;
            }
            set
            {
                this.weryfikacjaField = value;
            }
        }

        /// <remarks/>
        public UdzielenieZgodyDefParametry Parametry
        {
            get
            {
                return this.parametryField;
            }
            set
            {
                this.parametryField = value;
            }
        }
    }
    #endregion
}
