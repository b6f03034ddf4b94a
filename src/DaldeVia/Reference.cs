namespace DaldeVia {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentID", Namespace="http://telronor.pl/GM24IntegrationService")]
    public class DocumentID {
        
        private System.Nullable<System.DateTime> DateField;
        
        private string GM24IDField;
        
        private string NameField;
        
        private string RecipientNIPField;
        
        private string SourceIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Date {
            get {
                return this.DateField;
            }
            set {
                this.DateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GM24ID {
            get {
                return this.GM24IDField;
            }
            set {
                this.GM24IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecipientNIP {
            get {
                return this.RecipientNIPField;
            }
            set {
                this.RecipientNIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceID {
            get {
                return this.SourceIDField;
            }
            set {
                this.SourceIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTimeStampConfig", WrapperNamespace="http://telronor.pl/GM24IntegrationService", IsWrapped=true)]
    public class GetTimeStampConfigRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://telronor.pl/GM24IntegrationService", Order=0)]
        public string login;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://telronor.pl/GM24IntegrationService", Order=1)]
        public string password;
        
        public GetTimeStampConfigRequest() {
        }
        
        public GetTimeStampConfigRequest(string login, string password) {
            this.login = login;
            this.password = password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTimeStampConfigResponse", WrapperNamespace="http://telronor.pl/GM24IntegrationService", IsWrapped=true)]
    public class GetTimeStampConfigResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://telronor.pl/GM24IntegrationService", Order=0)]
        public string TimeStampAuthority;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://telronor.pl/GM24IntegrationService", Order=1)]
        public byte[] TimeStampCertStore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://telronor.pl/GM24IntegrationService", Order=2)]
        public string TimeStampCertStorePassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://telronor.pl/GM24IntegrationService", Order=3)]
        public string TimeStampLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://telronor.pl/GM24IntegrationService", Order=4)]
        public string TimeStampPwd;
        
        public GetTimeStampConfigResponse() {
        }
        
        public GetTimeStampConfigResponse(string TimeStampAuthority, byte[] TimeStampCertStore, string TimeStampCertStorePassword, string TimeStampLogin, string TimeStampPwd) {
            this.TimeStampAuthority = TimeStampAuthority;
            this.TimeStampCertStore = TimeStampCertStore;
            this.TimeStampCertStorePassword = TimeStampCertStorePassword;
            this.TimeStampLogin = TimeStampLogin;
            this.TimeStampPwd = TimeStampPwd;
        }
    }
}
