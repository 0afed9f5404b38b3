namespace Uploader.DeliveryDocumentWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DeliveryDocumentsSoap", Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClsItemAttribute))]
    public class DeliveryDocuments : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback Write_DeliveryDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback Cancel_DeliveryDocumentOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public DeliveryDocuments() {
            this.Url = global::Uploader.Properties.Settings.Default.CalriRio_DeliveryDocumentWS_DeliveryDocuments;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event Write_DeliveryDocumentCompletedEventHandler Write_DeliveryDocumentCompleted;
        
        public event Cancel_DeliveryDocumentCompletedEventHandler Cancel_DeliveryDocumentCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Write_DeliveryDocument", RequestNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", ResponseNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Write_DeliveryDocument(ref ClsDeliveryDocument DocumentDetails, string LoginID, string LoginPassword) {
            object[] results = this.Invoke("Write_DeliveryDocument", new object[] {
                        DocumentDetails,
                        LoginID,
                        LoginPassword});
            DocumentDetails = ((ClsDeliveryDocument)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void Write_DeliveryDocumentAsync(ClsDeliveryDocument DocumentDetails, string LoginID, string LoginPassword) {
            this.Write_DeliveryDocumentAsync(DocumentDetails, LoginID, LoginPassword, null);
        }
        
        public void Write_DeliveryDocumentAsync(ClsDeliveryDocument DocumentDetails, string LoginID, string LoginPassword, object userState) {
            if ((this.Write_DeliveryDocumentOperationCompleted == null)) {
                this.Write_DeliveryDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWrite_DeliveryDocumentOperationCompleted);
            }
            this.InvokeAsync("Write_DeliveryDocument", new object[] {
                        DocumentDetails,
                        LoginID,
                        LoginPassword}, this.Write_DeliveryDocumentOperationCompleted, userState);
        }
        
        private void OnWrite_DeliveryDocumentOperationCompleted(object arg) {
            if ((this.Write_DeliveryDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Write_DeliveryDocumentCompleted(this, new Write_DeliveryDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Cancel_DeliveryDocument", RequestNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", ResponseNamespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Cancel_DeliveryDocument(long DocNumber, int DocYear, string LoginID, string LoginPassword) {
            object[] results = this.Invoke("Cancel_DeliveryDocument", new object[] {
                        DocNumber,
                        DocYear,
                        LoginID,
                        LoginPassword});
            return ((string)(results[0]));
        }
        
        public void Cancel_DeliveryDocumentAsync(long DocNumber, int DocYear, string LoginID, string LoginPassword) {
            this.Cancel_DeliveryDocumentAsync(DocNumber, DocYear, LoginID, LoginPassword, null);
        }
        
        public void Cancel_DeliveryDocumentAsync(long DocNumber, int DocYear, string LoginID, string LoginPassword, object userState) {
            if ((this.Cancel_DeliveryDocumentOperationCompleted == null)) {
                this.Cancel_DeliveryDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancel_DeliveryDocumentOperationCompleted);
            }
            this.InvokeAsync("Cancel_DeliveryDocument", new object[] {
                        DocNumber,
                        DocYear,
                        LoginID,
                        LoginPassword}, this.Cancel_DeliveryDocumentOperationCompleted, userState);
        }
        
        private void OnCancel_DeliveryDocumentOperationCompleted(object arg) {
            if ((this.Cancel_DeliveryDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Cancel_DeliveryDocumentCompleted(this, new Cancel_DeliveryDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class ClsDeliveryDocument {
        
        private string customerIDField;
        
        private string dateDocField;
        
        private string referenceDateField;
        
        private string paymentDateField;
        
        private int storeIDField;
        
        private int priceListIDField;
        
        private int agentIDField;
        
        private double discountPercentField;
        
        private long docNumberField;
        
        private bool manualDocNumberField;
        
        private long referenceField;
        
        private string reference2Field;
        
        private string remarksField;
        
        private string innerRemarksField;
        
        private string detailsField;
        
        private DocMode modeField;
        
        private long orderNumberField;
        
        private int orderYearField;
        
        private bool setItemPriceByOrderField;
        
        private ClsCustomers customerField;
        
        private ClsItems[] itemsField;
        
        private string deliveryDateField;
        
        private string deliveryHourFromField;
        
        private string deliveryHourToField;
        
        private string deliveryAddressField;
        
        private string deliveryAddressNumberField;
        
        private string deliveryCityField;
        
        private int deliveryZipField;
        
        private string deliveryContactManField;
        
        private string deliveryRemarkField;
        
        private int deliveryFloorField;
        
        private int deliveryFlatField;
        
        private string deliveryTelephoneField;
        
        private string deliveryTelephone2Field;
        
        private string deliveryEmailField;
        
        private DeliveryTypes deliveryTypeField;
        
        private int noPayField;
        
        private string errorMessageField;
        
        private int userIDField;
        
        private bool doubleReferenceChkField;
        
        private bool generatePrtField;
        
        private int igulAfterMaamField;
        
        public string CustomerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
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
        
        public string ReferenceDate {
            get {
                return this.referenceDateField;
            }
            set {
                this.referenceDateField = value;
            }
        }
        
        public string PaymentDate {
            get {
                return this.paymentDateField;
            }
            set {
                this.paymentDateField = value;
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
        
        public int PriceListID {
            get {
                return this.priceListIDField;
            }
            set {
                this.priceListIDField = value;
            }
        }
        
        public int AgentID {
            get {
                return this.agentIDField;
            }
            set {
                this.agentIDField = value;
            }
        }
        
        public double DiscountPercent {
            get {
                return this.discountPercentField;
            }
            set {
                this.discountPercentField = value;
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
        
        public bool ManualDocNumber {
            get {
                return this.manualDocNumberField;
            }
            set {
                this.manualDocNumberField = value;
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
        
        public string Reference2 {
            get {
                return this.reference2Field;
            }
            set {
                this.reference2Field = value;
            }
        }
        
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        public string InnerRemarks {
            get {
                return this.innerRemarksField;
            }
            set {
                this.innerRemarksField = value;
            }
        }
        
        public string Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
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
        
        public long OrderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        public int OrderYear {
            get {
                return this.orderYearField;
            }
            set {
                this.orderYearField = value;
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
        
        public ClsCustomers Customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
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
        
        public string DeliveryDate {
            get {
                return this.deliveryDateField;
            }
            set {
                this.deliveryDateField = value;
            }
        }
        
        public string DeliveryHourFrom {
            get {
                return this.deliveryHourFromField;
            }
            set {
                this.deliveryHourFromField = value;
            }
        }
        
        public string DeliveryHourTo {
            get {
                return this.deliveryHourToField;
            }
            set {
                this.deliveryHourToField = value;
            }
        }
        
        public string DeliveryAddress {
            get {
                return this.deliveryAddressField;
            }
            set {
                this.deliveryAddressField = value;
            }
        }
        
        public string DeliveryAddressNumber {
            get {
                return this.deliveryAddressNumberField;
            }
            set {
                this.deliveryAddressNumberField = value;
            }
        }
        
        public string DeliveryCity {
            get {
                return this.deliveryCityField;
            }
            set {
                this.deliveryCityField = value;
            }
        }
        
        public int DeliveryZip {
            get {
                return this.deliveryZipField;
            }
            set {
                this.deliveryZipField = value;
            }
        }
        
        public string DeliveryContactMan {
            get {
                return this.deliveryContactManField;
            }
            set {
                this.deliveryContactManField = value;
            }
        }
        
        public string DeliveryRemark {
            get {
                return this.deliveryRemarkField;
            }
            set {
                this.deliveryRemarkField = value;
            }
        }
        
        public int DeliveryFloor {
            get {
                return this.deliveryFloorField;
            }
            set {
                this.deliveryFloorField = value;
            }
        }
        
        public int DeliveryFlat {
            get {
                return this.deliveryFlatField;
            }
            set {
                this.deliveryFlatField = value;
            }
        }
        
        public string DeliveryTelephone {
            get {
                return this.deliveryTelephoneField;
            }
            set {
                this.deliveryTelephoneField = value;
            }
        }
        
        public string DeliveryTelephone2 {
            get {
                return this.deliveryTelephone2Field;
            }
            set {
                this.deliveryTelephone2Field = value;
            }
        }
        
        public string DeliveryEmail {
            get {
                return this.deliveryEmailField;
            }
            set {
                this.deliveryEmailField = value;
            }
        }
        
        public DeliveryTypes DeliveryType {
            get {
                return this.deliveryTypeField;
            }
            set {
                this.deliveryTypeField = value;
            }
        }
        
        public int NoPay {
            get {
                return this.noPayField;
            }
            set {
                this.noPayField = value;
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
        
        public int UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        public bool DoubleReferenceChk {
            get {
                return this.doubleReferenceChkField;
            }
            set {
                this.doubleReferenceChkField = value;
            }
        }
        
        public bool GeneratePrt {
            get {
                return this.generatePrtField;
            }
            set {
                this.generatePrtField = value;
            }
        }
        
        public int IgulAfterMaam {
            get {
                return this.igulAfterMaamField;
            }
            set {
                this.igulAfterMaamField = value;
            }
        }
    }
}
