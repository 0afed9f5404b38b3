namespace Uploader.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/DeliveryDocuments.asmx")]
        public string CalriRio_DeliveryDocumentWS_DeliveryDocuments {
            get {
                return ((string)(this["CalriRio_DeliveryDocumentWS_DeliveryDocuments"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/ActiveLogin.asmx")]
        public string CalriRio_ActiveLoginWS_ActiveLogin {
            get {
                return ((string)(this["CalriRio_ActiveLoginWS_ActiveLogin"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Login.asmx")]
        public string CalriRio_LoginWS_Login {
            get {
                return ((string)(this["CalriRio_LoginWS_Login"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Uploader_Param_Service.asmx")]
        public string CalriRio_Uploader_ParamWS_Uploader_Param_Service {
            get {
                return ((string)(this["CalriRio_Uploader_ParamWS_Uploader_Param_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/CopyCatalog_Service.asmx")]
        public string CalriRio_CopyCatalogWS_CopyCatalog_Service {
            get {
                return ((string)(this["CalriRio_CopyCatalogWS_CopyCatalog_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Dep_Service.asmx")]
        public string CalriRio_DepWS_Dep_Service {
            get {
                return ((string)(this["CalriRio_DepWS_Dep_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/StockBalances_Service.asmx")]
        public string CalriRio_StockBalances_ServiceWS_StockBalances_Service {
            get {
                return ((string)(this["CalriRio_StockBalances_ServiceWS_StockBalances_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Gimor_Service.asmx")]
        public string CalriRio_GimorWS_Gimor_Service {
            get {
                return ((string)(this["CalriRio_GimorWS_Gimor_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Godel_Service.asmx")]
        public string CalriRio_GodelWS_Godel_Service {
            get {
                return ((string)(this["CalriRio_GodelWS_Godel_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/GroupDep_Service.asmx")]
        public string CalriRio_GroupDepWS_GroupDep_Service {
            get {
                return ((string)(this["CalriRio_GroupDepWS_GroupDep_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/GroupItems_Service.asmx")]
        public string CalriRio_GroupItemsWS_GroupItems_Service {
            get {
                return ((string)(this["CalriRio_GroupItemsWS_GroupItems_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/GroupTt_Service.asmx")]
        public string CalriRio_Prt_GroupTtWS_GroupTt_Service {
            get {
                return ((string)(this["CalriRio_Prt_GroupTtWS_GroupTt_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/ModelItems_Service.asmx")]
        public string CalriRio_ModelItemsWS_ModelItems_Service {
            get {
                return ((string)(this["CalriRio_ModelItemsWS_ModelItems_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Nosaf_Service.asmx")]
        public string CalriRio_PrtNosafWS_Nosaf_Service {
            get {
                return ((string)(this["CalriRio_PrtNosafWS_Nosaf_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/PairingStores_Service.asmx")]
        public string CalriRio_PairingStoresWS_PairingStores_Service {
            get {
                return ((string)(this["CalriRio_PairingStoresWS_PairingStores_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Prt_Spk_Service.asmx")]
        public string CalriRio_Prt_SpkWS_Prt_Spk_Service {
            get {
                return ((string)(this["CalriRio_Prt_SpkWS_Prt_Spk_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Sales_Service.asmx")]
        public string CalriRio_Sales_ServiceWS_Sales_Service {
            get {
                return ((string)(this["CalriRio_Sales_ServiceWS_Sales_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Shonot_Service.asmx")]
        public string CalriRio_Prt_ShonotWS_Shonot_Service {
            get {
                return ((string)(this["CalriRio_Prt_ShonotWS_Shonot_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Stock_movements_Service.asmx")]
        public string CalriRio_Stock_movementsWS_Stock_movements_Service {
            get {
                return ((string)(this["CalriRio_Stock_movementsWS_Stock_movements_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Stores_Service.asmx")]
        public string CalriRio_StoresWS_Stores_Service {
            get {
                return ((string)(this["CalriRio_StoresWS_Stores_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/CardGroups.asmx")]
        public string CalriRio_CardGroupsWS_CardGroups {
            get {
                return ((string)(this["CalriRio_CardGroupsWS_CardGroups"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Sales_Invoice_Service.asmx")]
        public string CalriRio_SalesInvoiceWS_Sales_Invoice_Service {
            get {
                return ((string)(this["CalriRio_SalesInvoiceWS_Sales_Invoice_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/LkMoadon_Service.asmx")]
        public string CalriRio_LkMoadonWS_LkMoadon_Service {
            get {
                return ((string)(this["CalriRio_LkMoadonWS_LkMoadon_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/FileUploader_Degem.asmx")]
        public string CalriRio_DegemPictureWS_FileUploader_Degem {
            get {
                return ((string)(this["CalriRio_DegemPictureWS_FileUploader_Degem"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/FileUploader.asmx")]
        public string CalriRio_ItemsPictureWS_FileUploader {
            get {
                return ((string)(this["CalriRio_ItemsPictureWS_FileUploader"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Order_Service.asmx")]
        public string CalriRio_OrderWS_Order_Service {
            get {
                return ((string)(this["CalriRio_OrderWS_Order_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Receipt_Document_Service.asmx")]
        public string CalriRio_DocumentsFileWS_Receipt_Document_Service {
            get {
                return ((string)(this["CalriRio_DocumentsFileWS_Receipt_Document_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Idx_Service.asmx")]
        public string CalriRio_IdxWS_Idx_Service {
            get {
                return ((string)(this["CalriRio_IdxWS_Idx_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/ItemTrees_Service.asmx")]
        public string CalriRio_ItemTreesWS_ItemTrees_Service {
            get {
                return ((string)(this["CalriRio_ItemTreesWS_ItemTrees_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Items_Service.asmx")]
        public string CalriRio_ItemsWS_Items_Service {
            get {
                return ((string)(this["CalriRio_ItemsWS_Items_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/PresenceHours_Service.asmx")]
        public string CalriRio_PresenceHoursWS_PresenceHours_Service {
            get {
                return ((string)(this["CalriRio_PresenceHoursWS_PresenceHours_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Sochen_Service.asmx")]
        public string CalriRio_SochenWS_Sochen_Service {
            get {
                return ((string)(this["CalriRio_SochenWS_Sochen_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/GoodsReceipts_Service.asmx")]
        public string CalriRio_GoodsReceiptWS_GoodsReceipts_Service {
            get {
                return ((string)(this["CalriRio_GoodsReceiptWS_GoodsReceipts_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Inventory_Counts.asmx")]
        public string CalriRio_Inventory_CountsWS_Inventory_Counts {
            get {
                return ((string)(this["CalriRio_Inventory_CountsWS_Inventory_Counts"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Service_Calls.asmx")]
        public string CalriRio_Service_CallsWS_Service_Calls {
            get {
                return ((string)(this["CalriRio_Service_CallsWS_Service_Calls"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Shipping_Service.asmx")]
        public string CalriRio_ShippingWS_Shipping_Service {
            get {
                return ((string)(this["CalriRio_ShippingWS_Shipping_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/FileUploader.asmx")]
        public string CalriRio_localhost_FileUploader {
            get {
                return ((string)(this["CalriRio_localhost_FileUploader"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.ralsadex.co.il/Ralsadex_WebServices/Srvs_LinesBO.asmx")]
        public string CalriRio_Srvs_LinesBO_Srvs_LinesBO {
            get {
                return ((string)(this["CalriRio_Srvs_LinesBO_Srvs_LinesBO"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string MailServer {
            get {
                return ((string)(this["MailServer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public int MailPort {
            get {
                return ((int)(this["MailPort"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("uploader@localhost")]
        public string MailFrom {
            get {
                return ((string)(this["MailFrom"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("support@localhost")]
        public string MailTo {
            get {
                return ((string)(this["MailTo"]));
            }
        }
    }
}
