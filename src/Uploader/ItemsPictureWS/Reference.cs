namespace Uploader.ItemsPictureWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FileUploaderSoap", Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class FileUploader : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public FileUploader() {
            this.Url = global::Uploader.Properties.Settings.Default.CalriRio_ItemsPictureWS_FileUploader;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Upload_ItemPicture", RequestNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", ResponseNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ItemPictureResponse Upload_ItemPicture(byte[] data, string fileName, ItemPictureRequest Request) {
            object[] results = this.Invoke("Upload_ItemPicture", new object[] {
                        data,
                        fileName,
                        Request});
            return ((ItemPictureResponse)(results[0]));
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
    public class ItemPictureRequest {
        
        private BaseParams prmField;
        
        private eUploadBy uploadByField;
        
        private string prefixField;
        
        private string postfixField;
        
        private eSize sizeField;
        
        public BaseParams Prm {
            get {
                return this.prmField;
            }
            set {
                this.prmField = value;
            }
        }
        
        public eUploadBy UploadBy {
            get {
                return this.uploadByField;
            }
            set {
                this.uploadByField = value;
            }
        }
        
        public string Prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
            }
        }
        
        public string Postfix {
            get {
                return this.postfixField;
            }
            set {
                this.postfixField = value;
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
    public class ItemPictureResponse {
        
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
        
        Big,
        
        Small,
        
        All
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public enum eUploadBy {
        
        ID,
        
        Barcode,
        
        AlternateID
    }
}
