namespace Uploader.CopyCatalogWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CopyCatalog_ServiceSoap", Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class CopyCatalog_Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public CopyCatalog_Service() {
            this.Url = global::Uploader.Properties.Settings.Default.CalriRio_CopyCatalogWS_CopyCatalog_Service;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/CopyCatalog", RequestNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", ResponseNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BaseResult CopyCatalog(BaseParams prm, CopyCatalogPrm prmCopy) {
            object[] results = this.Invoke("CopyCatalog", new object[] {
                        prm,
                        prmCopy});
            return ((BaseResult)(results[0]));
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class CopyCatalogPrm {
        
        private int fromCompanyField;
        
        private int fromSaleMhrField;
        
        private int toSaleMhrField;
        
        private int fromBuyMhrField;
        
        private int toBuyMhrField;
        
        private int toIdxField;
        
        private string toEmailField;
        
        public int FromCompany {
            get {
                return this.fromCompanyField;
            }
            set {
                this.fromCompanyField = value;
            }
        }
        
        public int FromSaleMhr {
            get {
                return this.fromSaleMhrField;
            }
            set {
                this.fromSaleMhrField = value;
            }
        }
        
        public int ToSaleMhr {
            get {
                return this.toSaleMhrField;
            }
            set {
                this.toSaleMhrField = value;
            }
        }
        
        public int FromBuyMhr {
            get {
                return this.fromBuyMhrField;
            }
            set {
                this.fromBuyMhrField = value;
            }
        }
        
        public int ToBuyMhr {
            get {
                return this.toBuyMhrField;
            }
            set {
                this.toBuyMhrField = value;
            }
        }
        
        public int ToIdx {
            get {
                return this.toIdxField;
            }
            set {
                this.toIdxField = value;
            }
        }
        
        public string ToEmail {
            get {
                return this.toEmailField;
            }
            set {
                this.toEmailField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class BaseResult {
        
        private bool isSuccesField;
        
        private string errorMessageField;
        
        public bool IsSucces {
            get {
                return this.isSuccesField;
            }
            set {
                this.isSuccesField = value;
            }
        }
        
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
}
