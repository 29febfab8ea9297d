namespace Importer.Accounts {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AccountsSoap", Namespace="http://www.vendor.example/sforce/webservices/Private/Accounts")]
    public class Accounts : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Accounts() {
            this.Url = Importer.Properties.Settings.Default.Importer_Accounts_Accounts;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/sforce/webservices/Private/Accounts/GetCustomerInfo", RequestNamespace="http://www.vendor.example/sforce/webservices/Private/Accounts", ResponseNamespace="http://www.vendor.example/sforce/webservices/Private/Accounts", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Customer GetCustomerInfo(string strCustomerKey) {
            object[] results = this.Invoke("GetCustomerInfo", new object[] {
                        strCustomerKey});
            return ((Customer)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/sforce/webservices/Private/Accounts/IncrementRecords", RequestNamespace="http://www.vendor.example/sforce/webservices/Private/Accounts", ResponseNamespace="http://www.vendor.example/sforce/webservices/Private/Accounts", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void IncrementRecords(int iIncrementBy, int iProductCode, string strCustomerKey) {
            this.Invoke("IncrementRecords", new object[] {
                        iIncrementBy,
                        iProductCode,
                        strCustomerKey});
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/sforce/webservices/Private/Accounts")]
    public class Customer {
        
        private Subscription[] subscriptionField;
        
        public Subscription[] Subscription {
            get {
                return this.subscriptionField;
            }
            set {
                this.subscriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/sforce/webservices/Private/Accounts")]
    public class Subscription {
        
        private int codeField;
        
        private int usedRecordsField;
        
        private int maxRecordsField;
        
        private bool isEvalField;
        
        private bool isStandaloneField;
        
        private System.DateTime expiresOnField;
        
        private System.DateTime hostingExpiresOnField;
        
        public int Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public int UsedRecords {
            get {
                return this.usedRecordsField;
            }
            set {
                this.usedRecordsField = value;
            }
        }
        
        public int MaxRecords {
            get {
                return this.maxRecordsField;
            }
            set {
                this.maxRecordsField = value;
            }
        }
        
        public bool IsEval {
            get {
                return this.isEvalField;
            }
            set {
                this.isEvalField = value;
            }
        }
        
        public bool IsStandalone {
            get {
                return this.isStandaloneField;
            }
            set {
                this.isStandaloneField = value;
            }
        }
        
        public System.DateTime ExpiresOn {
            get {
                return this.expiresOnField;
            }
            set {
                this.expiresOnField = value;
            }
        }
        
        public System.DateTime HostingExpiresOn {
            get {
                return this.hostingExpiresOnField;
            }
            set {
                this.hostingExpiresOnField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCustomerInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCustomerInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Customer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Customer)(this.results[0]));
            }
        }
    }
}
