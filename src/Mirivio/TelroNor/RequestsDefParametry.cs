namespace Mirivio.TelroNor {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="TelroNor.pl/Integracja")]
    public class UdzielenieZgodyDefParametry {
        public System.DateTime DataUdzielenia {
            get;
            set;
        }
        
        public string AdresEmail {
            get;
            set;
        }
        
        public string AdresEmailCC1 {
            get;
            set;
        }
        
        public string AdresEmailCC2 {
            get;
            set;
        }
        
        public string KodDostepu {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="TelroNor.pl/Integracja")]
    public class AktualizacjaZgodyDefParametry {
        public string AdresEmail {
            get;
            set;
        }
        
        public string AdresEmailCC1 {
            get;
            set;
        }
        
        public string AdresEmailCC2 {
            get;
            set;
        }
        
        public string KodDostepu {
            get;
            set;
        }
    }
}
