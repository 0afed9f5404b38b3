namespace Uploader.Srvs_LinesBO {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Srvs_LinesBOSoap", Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class Srvs_LinesBO : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Srvs_LinesBO() {
            this.Url = global::Uploader.Properties.Settings.Default.CalriRio_Srvs_LinesBO_Srvs_LinesBO;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/GetSrvs_LinesByNm", RequestNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", ResponseNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Srvs_Prm GetSrvs_LinesByNm(string Nm, string Company, string Lk) {
            object[] results = this.Invoke("GetSrvs_LinesByNm", new object[] {
                        Nm,
                        Company,
                        Lk});
            return ((Srvs_Prm)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class Srvs_Prm {
        
        private string logIn_KodField;
        
        private string logIn_PasswordField;
        
        public string LogIn_Kod {
            get {
                return this.logIn_KodField;
            }
            set {
                this.logIn_KodField = value;
            }
        }
        
        public string LogIn_Password {
            get {
                return this.logIn_PasswordField;
            }
            set {
                this.logIn_PasswordField = value;
            }
        }
    }
}
