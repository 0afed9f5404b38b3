namespace Uploader.DegemPictureWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FileUploader_DegemSoap", Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class FileUploader_Degem : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public FileUploader_Degem() {
            this.Url = global::Uploader.Properties.Settings.Default.CalriRio_DegemPictureWS_FileUploader_Degem;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Upload_DegemPicture", RequestNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", ResponseNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DegemPictureResponse Upload_DegemPicture(byte[] data, string fileName, DegemPictureRequest Request) {
            object[] results = this.Invoke("Upload_DegemPicture", new object[] {
                        data,
                        fileName,
                        Request});
            return ((DegemPictureResponse)(results[0]));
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
    public class DegemPictureRequest {
        
        private BaseParams prmField;
        
        private eSize sizeField;
        
        public BaseParams Prm {
            get {
                return this.prmField;
            }
            set {
                this.prmField = value;
            }
        }
        
        public eSize Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class DegemPictureResponse {
        
        private bool sucsessField;
        
        private string msgErrorField;
        
        public bool Sucsess {
            get {
                return this.sucsessField;
            }
            set {
                this.sucsessField = value;
            }
        }
        
        public string MsgError {
            get {
                return this.msgErrorField;
            }
            set {
                this.msgErrorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public enum eSize {
        
        PicPage
    }
}
