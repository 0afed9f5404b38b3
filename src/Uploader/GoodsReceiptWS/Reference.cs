namespace Uploader.GoodsReceiptWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GoodsReceipts_ServiceSoap", Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class GoodsReceipts_Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public GoodsReceipts_Service() {
            this.Url = global::Uploader.Properties.Settings.Default.CalriRio_GoodsReceiptWS_GoodsReceipts_Service;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Write_GoodsReceipts", RequestNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", ResponseNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Write_GoodsReceipts(ref ClsGoodsReceipt DocumentDetails, string LoginID, string LoginPassword) {
            object[] results = this.Invoke("Write_GoodsReceipts", new object[] {
                        DocumentDetails,
                        LoginID,
                        LoginPassword});
            DocumentDetails = ((ClsGoodsReceipt)(results[1]));
            return ((bool)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class ClsGoodsReceipt {
        
        private string supplierIDField;
        
        private string dateDocField;
        
        private string approvalDateField;
        
        private int storeIDField;
        
        private long docNumberField;
        
        private long referenceField;
        
        private DocMode modeField;
        
        private bool setItemPriceByOrderField;
        
        private bool setItemPriceByDocField;
        
        private ClsItems[] itemsField;
        
        private string errorMessageField;
        
        public string SupplierID {
            get {
                return this.supplierIDField;
            }
            set {
                this.supplierIDField = value;
            }
        }
        
        public string DateDoc {
            get {
                return this.dateDocField;
            }
            set {
                this.dateDocField = value;
            }
        }
        
        public string ApprovalDate {
            get {
                return this.approvalDateField;
            }
            set {
                this.approvalDateField = value;
            }
        }
        
        public int StoreID {
            get {
                return this.storeIDField;
            }
            set {
                this.storeIDField = value;
            }
        }
        
        public long DocNumber {
            get {
                return this.docNumberField;
            }
            set {
                this.docNumberField = value;
            }
        }
        
        public long Reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        public DocMode Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        public bool SetItemPriceByOrder {
            get {
                return this.setItemPriceByOrderField;
            }
            set {
                this.setItemPriceByOrderField = value;
            }
        }
        
        public bool SetItemPriceByDoc {
            get {
                return this.setItemPriceByDocField;
            }
            set {
                this.setItemPriceByDocField = value;
            }
        }
        
        public ClsItems[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class ClsItems {
        
        private string alternateIDField;
        
        private bool workByAlternateIDField;
        
        private double quantityField;
        
        private int baseReferenceField;
        
        public string AlternateID {
            get {
                return this.alternateIDField;
            }
            set {
                this.alternateIDField = value;
            }
        }
        
        public bool WorkByAlternateID {
            get {
                return this.workByAlternateIDField;
            }
            set {
                this.workByAlternateIDField = value;
            }
        }
        
        public double Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public int BaseReference {
            get {
                return this.baseReferenceField;
            }
            set {
                this.baseReferenceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public enum DocMode {
        
        Add,
        
        Update
    }
}
