namespace Mirivio.TelroNor {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="TelroNor.pl/Integracja")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="TelroNor.pl/Integracja", IsNullable=false)]
    public class Dokumenty {
        
        [System.Xml.Serialization.XmlElementAttribute("Dokument")]
        public DokumentyDokument[] Dokument {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="TelroNor.pl/Integracja")]
    public class DokumentyDokument {
        public long ID {
            get;
            set;
        }
        
        public string Rodzaj {
            get;
            set;
        }
        
        public string Numer {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Data {
            get;
            set;
        }
        
        public decimal Kwota {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KwotaSpecified {
            get;
            set;
        }
        
        public WalutaTyp Waluta {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WalutaSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime TerminPlatnosci {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TerminPlatnosciSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataZaplaty {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataZaplatySpecified {
            get;
            set;
        }
        
        public string Autor {
            get;
            set;
        }
        
        public System.DateTime DataPrzyjecia {
            get;
            set;
        }
        
        public System.DateTime DataOdbioru {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataOdbioruSpecified {
            get;
            set;
        }
        
        public System.DateTime DataArchiwizacji {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataArchiwizacjiSpecified {
            get;
            set;
        }
        
        public string Link {
            get;
            set;
        }
        
        public StatusDokumentuPrzychodzacego Status {
            get;
            set;
        }
        
        public DokumentyDokumentNadawca Nadawca {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Wlasciwosc", IsNullable=false)]
        public WlasciwoscDokumentu[] Wlasciwosci {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PDF {
            get;
            set;
        }
        
        public string XML {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Dane {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Zalacznik", IsNullable=false)]
        public DokumentyDokumentZalacznik[] Zalaczniki {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="TelroNor.pl/Integracja")]
    public class StatusDokumentuPrzychodzacego {
        
        public string Nazwa {
            get;
            set;
        }
        
        public System.DateTime Data {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="TelroNor.pl/Integracja")]
    public class WlasciwoscDokumentu {
        public string Nazwa {
            get;
            set;
        }
        
        public string Wartosc {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="TelroNor.pl/Integracja")]
    public class DokumentyDokumentNadawca {
        public string Nazwa {
            get;
            set;
        }
        
        public string Adres {
            get;
            set;
        }
        
        public string NIP {
            get;
            set;
        }
        
        public string Email {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="TelroNor.pl/Integracja")]
    public class DokumentyDokumentZalacznik {
        public string Nazwa {
            get;
            set;
        }
        
        public string Rozszerzenie {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Tresc {
            get;
            set;
        }
    }
}
