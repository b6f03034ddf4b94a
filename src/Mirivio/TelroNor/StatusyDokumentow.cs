namespace Mirivio.TelroNor {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.telronor.pl/Schematy")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.telronor.pl/Schematy", IsNullable=false)]
    public class StatusyDokumentow {
        [System.Xml.Serialization.XmlElementAttribute("Dokument")]
        public StatusyDokumentowDokument[] Dokument {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.telronor.pl/Schematy")]
    public class StatusyDokumentowDokument {
        public string Identyfikator {
            get;
            set;
        }
        
        public string Nazwa {
            get;
            set;
        }

        public string Data {
            get;
            set;
        }
        
        public string Email {
            get;
            set;
        }
        
        public StatusyDokumentowDokumentStatus Status {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.telronor.pl/Schematy")]
    public class StatusyDokumentowDokumentStatus {
        public string Kod {
            get;
            set;
        }
        
        public string Nazwa {
            get;
            set;
        }

        public string Data {
            get;
            set;
        }

        public string Opis {
            get;
            set;
        }
    }
}
