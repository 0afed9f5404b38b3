namespace Uploader.Inventory_CountsWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Inventory_CountsSoap", Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class Inventory_Counts : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Inventory_Counts() {
            this.Url = global::Uploader.Properties.Settings.Default.CalriRio_Inventory_CountsWS_Inventory_Counts;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Write_Inventory_Count", RequestNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", ResponseNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BaseResult Write_Inventory_Count(ClsInventory_CountsDetails DocumentDetails, BaseParams prm) {
            object[] results = this.Invoke("Write_Inventory_Count", new object[] {
                        DocumentDetails,
                        prm});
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
    public class ClsInventory_CountsDetails {
        
        private int storeIDField;
        
        private string countDateField;
        
        private ClsInventory_Counts_Lines[] lstItemsField;
        
        public int StoreID {
            get {
                return this.storeIDField;
            }
            set {
                this.storeIDField = value;
            }
        }
        
        public string CountDate {
            get {
                return this.countDateField;
            }
            set {
                this.countDateField = value;
            }
        }
        
        public ClsInventory_Counts_Lines[] lstItems {
            get {
                return this.lstItemsField;
            }
            set {
                this.lstItemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class ClsInventory_Counts_Lines {
        
        private string itemField;
        
        private double quantityField;
        
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public double quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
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
