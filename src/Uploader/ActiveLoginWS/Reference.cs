namespace Uploader.ActiveLoginWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ActiveLoginSoap", Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class ActiveLogin : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public ActiveLogin() {
            this.Url = global::Uploader.Properties.Settings.Default.CalriRio_ActiveLoginWS_ActiveLogin;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/CheckLogin", RequestNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", ResponseNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckLogin(BaseParams prm, string FuncName) {
            object[] results = this.Invoke("CheckLogin", new object[] {
                        prm,
                        FuncName});
            return ((string)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class BaseParams {
        
        private int companyField;
        
        private int lkField;
        
        private int swSQLField;
        
        private int userCounterField;
        
        private int prt_CompanyField;
        
        private long calriRio_CField;
        
        private long logInCField;
        
        public int Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        public int Lk {
            get {
                return this.lkField;
            }
            set {
                this.lkField = value;
            }
        }
        
        public int SwSQL {
            get {
                return this.swSQLField;
            }
            set {
                this.swSQLField = value;
            }
        }
        
        public int UserCounter {
            get {
                return this.userCounterField;
            }
            set {
                this.userCounterField = value;
            }
        }
        
        public int Prt_Company {
            get {
                return this.prt_CompanyField;
            }
            set {
                this.prt_CompanyField = value;
            }
        }
        
        public long CalriRio_C {
            get {
                return this.calriRio_CField;
            }
            set {
                this.calriRio_CField = value;
            }
        }
        
        public long LogInC {
            get {
                return this.logInCField;
            }
            set {
                this.logInCField = value;
            }
        }
    }
}
