/*
 * Holds the uploader's settings as one object that XmlSerializer can turn into XML and back:
 * folder names, intervals, file numbering strings, picture upload options and four nested settings
 * objects. SaveToXML serializes an instance to a local file, reads that text back and sends it to
 * a parameter web service under the company and Lk values of an LkParam. LoadFromXML does the
 * reverse: it fetches the text, writes it to the same local file and deserializes it. Because both
 * methods share that one file name, the file ends up holding the last text sent or received.
 * Errors are wrapped in CustomException and turned into false or null before reaching the caller.
 */
namespace Uploader.BLL.Models
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.IO;
    using WIN_Uploader;
    using Uploader.CopyCatalogWS;

    /// <summary>
    /// XmlSerializer builds the XML shape from the public read/write properties and the public
    /// field SwEmpty, and element names follow their spellings. The private backing fields are not
    /// written. Renaming or re-spelling a public member changes its element name, and XmlSerializer
    /// skips unknown elements by default. Stored settings under the old name would then load as the
    /// default value instead of failing.
    /// </summary>
    [System.Serializable]
    public class config
    {
        /// <summary>
        /// Relative path, so it resolves against the process's current directory. SaveToXML and
        /// LoadFromXML both create or truncate this one file. Being static and private, it is not
        /// part of the serialized XML.
        /// </summary>
        private static readonly string FILE_NAME = "config1.xml";
        /// <summary>
        /// String settings start as null. XmlSerializer writes no element for a null string, so a
        /// folder name that was never set loads back as null rather than an empty string.
        /// </summary>
        private string ItemsPictureFolderNameValue;
        private string DegemPictureFolderNameValue;
        private string OriginalDocumentsFolderNameValue;
        private string ShippingDocumentsFolderNameValue;
        private string SignedShippingDocsFolderNameValue;
        private string DownLoadCustomersFolderNameValue;
        private string DownLoadSuppliersFolderNameValue;
        private string DownLoadOrderFolderNameValue;
        private string DownLoadItemsFolderNameValue;
        private string Inventory_CountsFolderNameValue;
        private string DownLoadPurchaseOrderFolderNameValue;
        private string DownloadCatalogFolderNameValue;
        private string DownloadCatalogSegmentFolderNameValue;
        private string TaxInvoiceSalesFolderNameValue;
        private string GoodsReceiptFolderNameValue;
        private string DownLoadItemTreesFolderNameValue;
        private string DownLoadDocuments270FolderNameValue;
        private string DownLoadDocuments271FolderNameValue;
        private string DownLoadDocuments670FolderNameValue;
        private string DownLoadDocuments671FolderNameValue;
        private string DownLoadDocuments651FolderNameValue;
        private string DownLoadService_CallsFolderNameValue;
        private string DownLoadSochenFolderNameValue;
        private string DownLoadLkMoadonFolderNameValue;
        private string DownloadPresenceHoursFolderNameValue;
        private string DownLoadInternalOrderFolderNameValue;
        /// <summary>
        /// Interval settings default to 0 and keep 0 when the stored XML lacks their element.
        /// Misspelled names such as DownLoaSuppliersInterval are the element names in stored XML,
        /// so they have to stay as they are.
        /// </summary>
        private int DownLoaSuppliersIntervalValue;
        private int DownLoaCustomersIntervalValue;
        private int ItemsPictureIntervalValue;
        private int OriginalDocumentsIntervalValue;
        private int ShippingDocumentsIntervalValue;
        private int SignedShippingDocsIntervalValue;
        private int DownLoadOrderIntervalValue;
        private int DownLoadItemsIntervalValue;
        private int Inventory_CountsIntervalValue;
        private int DownLoadPurchaseOrderIntervalValue;
        private int DownloadCatalogIntervalValue;
        private int DownloadCatalogSegmentIntervalValue;
        private int TaxInvoiceSalesIntervalValue;
        private int GoodsReceiptIntervalValue;
        private int DownLoadItemTreesIntervalValue;
        private int DownLoadDocuments270IntervalValue;
        private int DownLoadDocuments271IntervalValue;
        private int DownLoadDocuments670IntervalValue;
        private int DownLoadDocuments671IntervalValue;
        private int DownLoadDocuments651IntervalValue;
        private int DownLoadService_CallsIntervalValue;
        private int CopyCatalogIntervalValue;
        private int DownLoadSochenIntervalValue;
        private int DownLoadLkMoadonIntervalValue;
        private int DownloadPresenceHoursIntervalValue;
        private int DownLoadInternalOrderIntervalValue;
        /// <summary>
        /// Numbering values are kept as strings. Nothing here parses or checks them, so any text
        /// round-trips unchanged.
        /// </summary>
        private string OrderFileNumberingValue;
        private string PurchaseOrderFileNumberingValue;
        private string InternalOrderFileNumberingValue;
        private string ItemsFileNumberingValue;
        private string File270NumberingValue;
        private string File271NumberingValue;
        private string File670NumberingValue;
        private string File671NumberingValue;
        private string File651NumberingValue;
        /// <summary>
        /// Picture upload options are stored exactly as given; this class applies no range check to
        /// the ints or the prefix and postfix strings.
        /// </summary>
        private int UploadItemsPicturesByValue;
        private string UploadItemsPicturesPrefixValue;
        private string UploadItemsPicturesPostfixValue;
        private int UploadItemsPicturesSizeValue;
        private int UploadItemsPicturesSwResizeValue;
        private int UploadPicturesTypeValue;
        /// <summary>
        /// These four nested objects are created in the constructor, so a fresh config never has
        /// them null.
        /// </summary>
        private config.DownloadCatalog clsDownloadCatalogValue;
        private Uploader.CopyCatalogWS.CopyCatalogPrm clsCopyCatalogPrmValue;
        private config.DownloadCatalogSegment clsDownloadCatalogSegmentValue;
        private Range_Data_Classes clsRange_Data_ClassesValue;
        /// <summary>
        /// Being a public field, SwEmpty is serialized along with the properties. LoadFromXML sets
        /// it to 1 when the service returned blank text and to 0 after a successful parse, whatever
        /// value the stored XML held.
        /// </summary>
        public int SwEmpty = 0;

        /// <summary>
        /// A group of boolean switches, all false on a new instance. It is written as the child
        /// element named after the clsDownloadCatalog property, with one element per switch.
        /// </summary>
        public class DownloadCatalog
        {
            /// <summary>
            /// Each switch is kept in a private field behind a plain public property, so only the
            /// properties appear in the XML.
            /// </summary>
            private bool chkStoreValue;
            private bool chkSuppliersValue;
            private bool chkDepValue;
            private bool chkGrpValue;
            private bool chkItemsValue;
            private bool chkGrpDepValue;
            private bool chkModelValue;
            private bool chkSalesValue;
            private bool chkBalanceValue;
            private bool chkConsValue;
            private bool chkStock_movementsValue;
            private bool chkGrpTtValue;
            private bool chkGimorValue;
            private bool chkGodelValue;
            private bool chkShonotValue;
            private bool chkNosafValue;
            private bool chkPairingStoresValue;
            private bool chkCardGroupsValue;
            private bool chkItemGroupsValue;
            private bool chkItemsSegmentValue;
            private bool chkPrtSpkValue;
            public bool chkStore
            {
                get
                {
                    return this.chkStoreValue;
                }
                set
                {
                    this.chkStoreValue = value;
                }
            }
            public bool chkSuppliers
            {
                get
                {
                    return this.chkSuppliersValue;
                }
                set
                {
                    this.chkSuppliersValue = value;
                }
            }
            public bool chkDep
            {
                get
                {
                    return this.chkDepValue;
                }
                set
                {
                    this.chkDepValue = value;
                }
            }
            public bool chkGrp
            {
                get
                {
                    return this.chkGrpValue;
                }
                set
                {
                    this.chkGrpValue = value;
                }
            }
            public bool chkItems
            {
                get
                {
                    return this.chkItemsValue;
                }
                set
                {
                    this.chkItemsValue = value;
                }
            }
            public bool chkGrpDep
            {
                get
                {
                    
                    return this.chkGrpDepValue;
                }
                set
                {
                    this.chkGrpDepValue = value;
                }
            }
            public bool chkModel
            {
                get
                {
                    return this.chkModelValue;
                }
                set
                {
                    this.chkModelValue = value;
                }
            }
            public bool chkSales
            {
                get
                {
                    return this.chkSalesValue;
                }
                set
                {
                    this.chkSalesValue = value;
                }
            }
            public bool chkBalance
            {
                get
                {
                    return this.chkBalanceValue;
                }
                set
                {
                    this.chkBalanceValue = value;
                }
            }
            public bool chkCons
            {
                get
                {
                    return this.chkConsValue;
                }
                set
                {
                    this.chkConsValue = value;
                }
            }
            public bool chkStock_movements
            {
                get
                {
                    return this.chkStock_movementsValue;
                }
                set
                {
                    this.chkStock_movementsValue = value;
                }
            }
            public bool chkGrpTt
            {
                get
                {
                    return this.chkGrpTtValue;
                }
                set
                {
                    this.chkGrpTtValue = value;
                }
            }
            public bool chkGimor
            {
                get
                {
                    return this.chkGimorValue;
                }
                set
                {
                    this.chkGimorValue = value;
                }
            }
            public bool chkGodel
            {
                get
                {
                    return this.chkGodelValue;
                }
                set
                {
                    this.chkGodelValue = value;
                }
            }
            public bool chkShonot
            {
                get
                {
                    return this.chkShonotValue;
                }
                set
                {
                    this.chkShonotValue = value;
                }
            }
            public bool chkNosaf
            {
                get
                {
                    return this.chkNosafValue;
                }
                set
                {
                    this.chkNosafValue = value;
                }
            }
            public bool chkPairingStores
            {
                get
                {
                    return this.chkPairingStoresValue;
                }
                set
                {
                    this.chkPairingStoresValue = value;
                }
            }
            public bool chkCardGroups
            {
                get
                {
                    return this.chkCardGroupsValue;
                }
                set
                {
                    this.chkCardGroupsValue = value;
                }
            }
            public bool chkItemGroups
            {
                get
                {
                    return this.chkItemGroupsValue;
                }
                set
                {
                    this.chkItemGroupsValue = value;
                }
            }
            public bool chkItemsSegment
            {
                get
                {
                    return this.chkItemsSegmentValue;
                }
                set
                {
                    this.chkItemsSegmentValue = value;
                }
            }
            public bool chkPrtSpk
            {
                get
                {
                    return this.chkPrtSpkValue;
                }
                set
                {
                    this.chkPrtSpkValue = value;
                }
            }
        }

        /// <summary>
        /// A separate group of switches. chkCardGroups, chkItemGroups and chkItemsSegment also
        /// exist in DownloadCatalog, but the two sets are independent values stored under different
        /// parent elements.
        /// </summary>
        public class DownloadCatalogSegment
        {
            private bool chkCardGroupsValue;
            private bool chkItemGroupsValue;
            private bool chkItemsSegmentValue;
            private bool chkSalesInvoiceValue;

            public bool chkCardGroups
            {
                get
                {
                    return this.chkCardGroupsValue;
                }
                set
                {
                    this.chkCardGroupsValue = value;
                }
            }
            public bool chkItemGroups
            {
                get
                {
                    return this.chkItemGroupsValue;
                }
                set
                {
                    this.chkItemGroupsValue = value;
                }
            }
            public bool chkItemsSegment
            {
                get
                {
                    return this.chkItemsSegmentValue;
                }
                set
                {
                    this.chkItemsSegmentValue = value;
                }
            }
            public bool chkSalesInvoice
            {
                get
                {
                    return this.chkSalesInvoiceValue;
                }
                set
                {
                    this.chkSalesInvoiceValue = value;
                }
            }
        }

        /// <summary>
        /// XmlSerializer calls this parameterless constructor before filling an instance. If stored
        /// XML lacks, say, the clsDownloadCatalogSegment element, the loaded object keeps this
        /// fresh all-false instance rather than null. The blank-reply branch of LoadFromXML also
        /// relies on these defaults.
        /// </summary>
        public config()
        {
            clsDownloadCatalog = new DownloadCatalog();
            clsDownloadCatalogSegment = new DownloadCatalogSegment();
            clsCopyCatalogPrm = new Uploader.CopyCatalogWS.CopyCatalogPrm();
            clsRange_Data_Classes = new Range_Data_Classes();
        }

        /// <summary>
        /// Each folder-name property simply stores and returns its backing field. No path check or
        /// trimming happens here, so callers get back exactly what was set or loaded.
        /// </summary>
        public string ItemsPictureFolderName
        {
            set { ItemsPictureFolderNameValue = value; }
            get { return ItemsPictureFolderNameValue; }
        }

        public string DegemPictureFolderName
        {
            set { DegemPictureFolderNameValue = value; }
            get { return DegemPictureFolderNameValue; }
        }

        public string OriginalDocumentsFolderName
        {
            set { OriginalDocumentsFolderNameValue = value; }
            get { return OriginalDocumentsFolderNameValue; }
        }

        public string ShippingDocumentsFolderName
        {
            set { ShippingDocumentsFolderNameValue = value; }
            get { return ShippingDocumentsFolderNameValue; }
        }

        public string SignedShippingDocsFolderName
        {
            set { SignedShippingDocsFolderNameValue = value; }
            get { return SignedShippingDocsFolderNameValue; }
        }

        public string DownLoadCustomersFolderName
        {
            set { DownLoadCustomersFolderNameValue = value; }
            get { return DownLoadCustomersFolderNameValue; }
        }

        public string DownLoadSuppliersFolderName
        {
            set { DownLoadSuppliersFolderNameValue = value; }
            get { return DownLoadSuppliersFolderNameValue; }
        }

        public string DownLoadOrderFolderName
        {
            set { DownLoadOrderFolderNameValue = value; }
            get { return DownLoadOrderFolderNameValue; }
        }

        public string DownLoadItemsFolderName
        {
            set { DownLoadItemsFolderNameValue = value; }
            get { return DownLoadItemsFolderNameValue; }
        }

        public string Inventory_CountsFolderName
        {
            set { Inventory_CountsFolderNameValue = value; }
            get { return Inventory_CountsFolderNameValue; }
        }

        public string DownLoadPurchaseOrderFolderName
        {
            set { DownLoadPurchaseOrderFolderNameValue = value; }
            get { return DownLoadPurchaseOrderFolderNameValue; }
        }

        public string DownloadCatalogFolderName
        {
            set { DownloadCatalogFolderNameValue = value; }
            get { return DownloadCatalogFolderNameValue; }
        }

        public string DownloadCatalogSegmentFolderName
        {
            set { DownloadCatalogSegmentFolderNameValue = value; }
            get { return DownloadCatalogSegmentFolderNameValue; }
        }

        public string TaxInvoiceSalesFolderName
        {
            set { TaxInvoiceSalesFolderNameValue = value; }
            get { return TaxInvoiceSalesFolderNameValue; }
        }

        public string GoodsReceiptFolderName
        {
            set { GoodsReceiptFolderNameValue = value; }
            get { return GoodsReceiptFolderNameValue; }
        }

        public string DownLoadItemTreesFolderName
        {
            set { DownLoadItemTreesFolderNameValue = value; }
            get { return DownLoadItemTreesFolderNameValue; }
        }

        public string DownLoadDocuments270FolderName
        {
            set { DownLoadDocuments270FolderNameValue = value; }
            get { return DownLoadDocuments270FolderNameValue; }
        }

        public string DownLoadDocuments271FolderName
        {
            set { DownLoadDocuments271FolderNameValue = value; }
            get { return DownLoadDocuments271FolderNameValue; }
        }

        public string DownLoadDocuments670FolderName
        {
            set { DownLoadDocuments670FolderNameValue = value; }
            get { return DownLoadDocuments670FolderNameValue; }
        }

        public string DownLoadDocuments671FolderName
        {
            set { DownLoadDocuments671FolderNameValue = value; }
            get { return DownLoadDocuments671FolderNameValue; }
        }

        public string DownLoadDocuments651FolderName
        {
            set { DownLoadDocuments651FolderNameValue = value; }
            get { return DownLoadDocuments651FolderNameValue; }
        }

        public string DownLoadService_CallsFolderName
        {
            set { DownLoadService_CallsFolderNameValue = value; }
            get { return DownLoadService_CallsFolderNameValue; }
        }

        public string DownLoadSochenFolderName
        {
            set { DownLoadSochenFolderNameValue = value; }
            get { return DownLoadSochenFolderNameValue; }
        }

        public string DownLoadLkMoadonFolderName
        {
            set { DownLoadLkMoadonFolderNameValue = value; }
            get { return DownLoadLkMoadonFolderNameValue; }
        }

        public string DownloadPresenceHoursFolderName
        {
            set { DownloadPresenceHoursFolderNameValue = value; }
            get { return DownloadPresenceHoursFolderNameValue; }
        }

        public string DownLoadInternalOrderFolderName
        {
            set { DownLoadInternalOrderFolderNameValue = value; }
            get { return DownLoadInternalOrderFolderNameValue; }
        }

        /// <summary>
        /// Interval properties accept any int, including zero and negatives; this class does not
        /// interpret their units or range.
        /// </summary>
        public int DownLoaSuppliersInterval
        {
            set { DownLoaSuppliersIntervalValue = value; }
            get { return DownLoaSuppliersIntervalValue; }
        }

        public int DownLoaCustomersInterval
        {
            set { DownLoaCustomersIntervalValue = value; }
            get { return DownLoaCustomersIntervalValue; }
        }

        public int ItemsPictureInterval
        {
            set { ItemsPictureIntervalValue = value; }
            get { return ItemsPictureIntervalValue; }
        }

        public int OriginalDocumentsInterval
        {
            set { OriginalDocumentsIntervalValue = value; }
            get { return OriginalDocumentsIntervalValue; }
        }

        public int ShippingDocumentsInterval
        {
            set { ShippingDocumentsIntervalValue = value; }
            get { return ShippingDocumentsIntervalValue; }
        }

        public int SignedShippingDocsInterval
        {
            set { SignedShippingDocsIntervalValue = value; }
            get { return SignedShippingDocsIntervalValue; }
        }

        public int DownLoadOrderInterval
        {
            set { DownLoadOrderIntervalValue = value; }
            get { return DownLoadOrderIntervalValue; }
        }

        public int DownLoadItemsInterval
        {
            set { DownLoadItemsIntervalValue = value; }
            get { return DownLoadItemsIntervalValue; }
        }

        public int Inventory_CountsInterval
        {
            set { Inventory_CountsIntervalValue = value; }
            get { return Inventory_CountsIntervalValue; }
        }

        public int DownLoadPurchaseOrderInterval
        {
            set { DownLoadPurchaseOrderIntervalValue = value; }
            get { return DownLoadPurchaseOrderIntervalValue; }
        }

        public int DownloadCatalogInterval
        {
            set { DownloadCatalogIntervalValue = value; }
            get { return DownloadCatalogIntervalValue; }
        }
        public int DownloadCatalogSegmentInterval
        {
            set { DownloadCatalogSegmentIntervalValue = value; }
            get { return DownloadCatalogSegmentIntervalValue; }
        }

        public int TaxInvoiceSalesInterval
        {
            set { TaxInvoiceSalesIntervalValue = value; }
            get { return TaxInvoiceSalesIntervalValue; }
        }

        public int GoodsReceiptInterval
        {
            set { GoodsReceiptIntervalValue = value; }
            get { return GoodsReceiptIntervalValue; }
        }

        public int DownLoadItemTreesInterval
        {
            set { DownLoadItemTreesIntervalValue = value; }
            get { return DownLoadItemTreesIntervalValue; }
        }

        public int DownLoadDocuments270Interval
        {
            set { DownLoadDocuments270IntervalValue = value; }
            get { return DownLoadDocuments270IntervalValue; }
        }

        public int DownLoadDocuments271Interval
        {
            set { DownLoadDocuments271IntervalValue = value; }
            get { return DownLoadDocuments271IntervalValue; }
        }

        public int DownLoadDocuments670Interval
        {
            set { DownLoadDocuments670IntervalValue = value; }
            get { return DownLoadDocuments670IntervalValue; }
        }

        public int DownLoadDocuments671Interval
        {
            set { DownLoadDocuments671IntervalValue = value; }
            get { return DownLoadDocuments671IntervalValue; }
        }

        public int DownLoadDocuments651Interval
        {
            set { DownLoadDocuments651IntervalValue = value; }
            get { return DownLoadDocuments651IntervalValue; }
        }

        public int DownLoadService_CallsInterval
        {
            set { DownLoadService_CallsIntervalValue = value; }
            get { return DownLoadService_CallsIntervalValue; }
        }

        /// <summary>
        /// CopyCatalogInterval has no matching folder-name property in this class, unlike most
        /// other intervals.
        /// </summary>
        public int CopyCatalogInterval
        {
            set { CopyCatalogIntervalValue = value; }
            get { return CopyCatalogIntervalValue; }
        }

        public int DownLoadSochenInterval
        {
            set { DownLoadSochenIntervalValue = value; }
            get { return DownLoadSochenIntervalValue; }
        }

        public int DownLoadLkMoadonInterval
        {
            set { DownLoadLkMoadonIntervalValue = value; }
            get { return DownLoadLkMoadonIntervalValue; }
        }

        public int DownloadPresenceHoursInterval
        {
            set { DownloadPresenceHoursIntervalValue = value; }
            get { return DownloadPresenceHoursIntervalValue; }
        }

        public int DownLoadInternalOrderInterval
        {
            set { DownLoadInternalOrderIntervalValue = value; }
            get { return DownLoadInternalOrderIntervalValue; }
        }

        /// <summary>
        /// Numbering strings pass through untouched; any format they follow is applied elsewhere.
        /// </summary>
        public string OrderFileNumbering
        {
            set { OrderFileNumberingValue = value; }
            get { return OrderFileNumberingValue; }
        }

        public string PurchaseOrderFileNumbering
        {
            set { PurchaseOrderFileNumberingValue = value; }
            get { return PurchaseOrderFileNumberingValue; }
        }

        public string InternalOrderFileNumbering
        {
            set { InternalOrderFileNumberingValue = value; }
            get { return InternalOrderFileNumberingValue; }
        }

        public string ItemsFileNumbering
        {
            set { ItemsFileNumberingValue = value; }
            get { return ItemsFileNumberingValue; }
        }

        public string File270Numbering
        {
            set { File270NumberingValue = value; }
            get { return File270NumberingValue; }
        }

        public string File271Numbering
        {
            set { File271NumberingValue = value; }
            get { return File271NumberingValue; }
        }

        public string File670Numbering
        {
            set { File670NumberingValue = value; }
            get { return File670NumberingValue; }
        }

        public string File671Numbering
        {
            set { File671NumberingValue = value; }
            get { return File671NumberingValue; }
        }

        public string File651Numbering
        {
            set { File651NumberingValue = value; }
            get { return File651NumberingValue; }
        }

        /// <summary>
        /// An int selector; the meaning of its values is not defined in this class, and any int
        /// round-trips through the XML.
        /// </summary>
        public int UploadItemsPicturesBy
        {
            set { UploadItemsPicturesByValue = value; }
            get { return UploadItemsPicturesByValue; }
        }

        public string UploadItemsPicturesPrefix
        {
            set { UploadItemsPicturesPrefixValue = value; }
            get { return UploadItemsPicturesPrefixValue; }
        }

        public string UploadItemsPicturesPostfix
        {
            set { UploadItemsPicturesPostfixValue = value; }
            get { return UploadItemsPicturesPostfixValue; }
        }

        public int UploadItemsPicturesSize
        {
            set { UploadItemsPicturesSizeValue = value; }
            get { return UploadItemsPicturesSizeValue; }
        }
        /// <summary>
        /// Kept as an int rather than a bool, so values other than 0 and 1 are preserved on save
        /// and load.
        /// </summary>
        public int UploadItemsPicturesSwResize
        {
            set { UploadItemsPicturesSwResizeValue = value; }
            get { return UploadItemsPicturesSwResizeValue; }
        }
        public int UploadPicturesType
        {
            set { UploadPicturesTypeValue = value; }
            get { return UploadPicturesTypeValue; }
        }

        /// <summary>
        /// The setter accepts null. XmlSerializer omits a null object, so a null saved here comes
        /// back on the next load as the constructor's default DownloadCatalog. It does not come
        /// back as null.
        /// </summary>
        public config.DownloadCatalog clsDownloadCatalog
        {
            set { clsDownloadCatalogValue = value; }
            get { return clsDownloadCatalogValue; }
        }

        /// <summary>
        /// The type comes from the CopyCatalogWS service reference and is serialized inside this
        /// config's XML like the other nested objects.
        /// </summary>
        public Uploader.CopyCatalogWS.CopyCatalogPrm clsCopyCatalogPrm
        {
            set { clsCopyCatalogPrmValue = value; }
            get { return clsCopyCatalogPrmValue; }
        }

        public config.DownloadCatalogSegment clsDownloadCatalogSegment
        {
            set { clsDownloadCatalogSegmentValue = value; }
            get { return clsDownloadCatalogSegmentValue; }
        }

        /// <summary>
        /// Serialized as a nested element like the other settings objects. A null value here is
        /// replaced by the constructor's instance on the next load.
        /// </summary>
        public Range_Data_Classes clsRange_Data_Classes
        {
            set { clsRange_Data_ClassesValue = value; }
            get { return clsRange_Data_ClassesValue; }
        }

        /// <summary>
        /// Serializes obj to the local config1.xml, then sends the file's text to the parameter web
        /// service under the company and Lk in prm. Returns false on any error or when the service
        /// refuses the settings, and true otherwise.
        /// </summary>
        public static bool SaveToXML(config obj, LkParam prm)
        {
            // The outer try exists only to turn the wrapped CustomException from the inner catch
            // into a false result.
            try
            {
                try
                {
                    // The serializer is built for config, so nested types reachable from its
                    // public properties are included in the output.
                    XmlSerializer x = new XmlSerializer(typeof(config));
                    // StreamWriter on a path creates the file or truncates an existing one, so
                    // each save fully replaces the previous content.
                    TextWriter w = new StreamWriter(FILE_NAME);
                    x.Serialize(w, obj);
                    w.Close();
                    // saving file into s
                    TextReader r = new StreamReader(FILE_NAME);
                    // The service receives the exact text on disk, including the XML declaration,
                    // so the saved file and the stored settings match.
                    string s = r.ReadToEnd();
                    r.Close();
                    // A new service proxy is created per call; no connection state is kept between
                    // saves.
                    Uploader.Uploader_ParamWS.Uploader_Param_Service ws = new Uploader.Uploader_ParamWS.Uploader_Param_Service();
                    // This BaseParams mapping must match the one in LoadFromXML field for field,
                    // including Lk taken from LkC and UserCounter from UserC. Otherwise a load
                    // would address a different stored record than the save wrote.
                    Uploader.Uploader_ParamWS.BaseParams BP = new Uploader.Uploader_ParamWS.BaseParams();
                    BP.Company = prm.Company;
                    BP.Lk = prm.LkC;
                    BP.SwSQL = prm.SwSQL;
                    BP.UserCounter = prm.UserC;
                    BP.Prt_Company = prm.Prt_Company;
                    // The service's boolean result is returned, so a refused save gives false.
                    return ws.SetUploader_Param(BP, s);
                }
                catch (Exception ex)
                {
                    // The message uses HTML line breaks between the method name, Company and Lk.
                    string BR = "<br>";
                    // The original exception is passed as the inner exception, so its details stay
                    // attached to the CustomException.
                    throw new CustomException(" Err in Uploader.config SaveToXML()" + BR + " Company:" + prm.Company + BR + " Lk:" + prm.LkC + BR, ex);
                }
            }
            catch (CustomException)
            {
                // Both a failure and a refusal by the service end as false, so the caller cannot
                // tell them apart from the return value.
                return false;
            }
        }
        /// <summary>
        /// Fetches the stored settings for the company and Lk in prm from the parameter web
        /// service, overwrites the local config1.xml with the reply, then builds a config from it.
        /// Never throws to the caller; every error gives null, so a failed load is never taken for
        /// stored settings.
        /// </summary>
        public static config LoadFromXML(LkParam prm)
        {
            try
            {
                try
                {
                    // The request is built the same way as in SaveToXML, so it fetches the record
                    // that a save with the same LkParam wrote.
                    Uploader.Uploader_ParamWS.Uploader_Param_Service ws = new Uploader.Uploader_ParamWS.Uploader_Param_Service();
                    Uploader.Uploader_ParamWS.BaseParams BP = new Uploader.Uploader_ParamWS.BaseParams();
                    BP.Company = prm.Company;
                    BP.Lk = prm.LkC;
                    BP.SwSQL = prm.SwSQL;
                    BP.UserCounter = prm.UserC;
                    BP.Prt_Company = prm.Prt_Company;
                    // The reply may be blank when nothing has been stored yet; the check below
                    // handles that. A null reply makes s.Trim() throw, which ends in the null
                    // return.
                    string s = ws.GetUploader_Param(BP);

                    // The reply is written to the local file before any parsing. A blank reply
                    // therefore empties the file, and malformed text is still left on disk even
                    // though parsing will fail.
                    TextWriter w = new StreamWriter(FILE_NAME);
                    w.Write(s);
                    w.Close();
                    // A default instance with all four nested objects created. It is the result as
                    // it stands when the reply is blank.
                    config tmp = new config();
                    // Whitespace-only text counts as blank. For example, a reply of "  " gives a
                    // default config with SwEmpty 1 and no parse attempt.
                    if (s.Trim() == "")
                        tmp.SwEmpty = 1;
                    else
                    {
                        // Deserializing is only attempted for non-blank text, so an empty reply
                        // never reaches the XML parser.
                        XmlSerializer x = new XmlSerializer(typeof(config));
                        TextReader r = new StreamReader(FILE_NAME);
                        // DTD processing is prohibited and no resolver is set. A reply carrying a
                        // DOCTYPE makes the reader throw XmlException, which leads to the null
                        // return.
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;
                        XmlReader xr = XmlReader.Create(r, settings);
                        try
                        {
                            // Deserialize returns a new instance built through the constructor, so
                            // the default tmp created earlier is discarded here.
                            tmp = (config)x.Deserialize(xr);
                        }
                        finally
                        {
                            // Closed even when Deserialize throws, so the local file is not left
                            // locked for the next write.
                            r.Close();
                        }
                        // Stored XML may carry SwEmpty 1. For example, after a blank load that was
                        // later saved, the file contains the element with value 1, and this line
                        // resets it to 0 because real settings were read.
                        tmp.SwEmpty = 0;
                    }
                    // On this path the result is either the blank-reply default with SwEmpty 1 or
                    // the parsed settings with SwEmpty 0.
                    return tmp;
                }
                catch (Exception ex)
                {
                    // The message is built in the same format as in SaveToXML, with this method's
                    // name.
                    string BR = "<br>";
                    // The original exception travels as the inner exception; the outer catch then
                    // discards it and returns null.
                    throw new CustomException(" Err in Uploader.config LoadFromXML()" + BR + " Company:" + prm.Company + BR + " Lk:" + prm.LkC + BR, ex);
                }
            }
            catch (CustomException)
            {
                // Any failure, whether the service call, the file write or the XML parse, ends
                // here (the CustomException has mailed it) and returns null, so no caller takes
                // defaults for the stored settings or saves them over those.
                return null;
            }
        }
    }
}
