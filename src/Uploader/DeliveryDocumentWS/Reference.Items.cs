namespace Uploader.DeliveryDocumentWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class ClsItemModel : ClsItemAttribute {
        
        private ClsItemColor[] colorsField;
        
        private ClsItemSize[] sizesField;
        
        public ClsItemColor[] Colors {
            get {
                return this.colorsField;
            }
            set {
                this.colorsField = value;
            }
        }
        
        public ClsItemSize[] Sizes {
            get {
                return this.sizesField;
            }
            set {
                this.sizesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ralsadex.co.il/Ralsadex_WebServices/")]
    public class ClsItems {
        private string nameField;
        private string sizeField;
        private long idField;
        private long oldIDField;
        private long barcodeField;
        private long purchasingAccountIDField;
        private long salesAccountIDField;
        private string alternateIDField;
        private bool workByAlternateIDField;
        private string serialNoField;
        private double priceField;
        private double quantityField;
        private double discountPercentField;
        private double discountTotalField;
        private double totalSumField;
        private double maxQuantityInOrderField;
        private double correctionPriceField;
        private double correctionDiscountPercentField;
        private double correctionQuantityField;
        private double conversionQuantityField;
        private string superDepartmentField;
        private int superDepartmentCodeField;
        private string departmentField;
        private int departmentCodeField;
        private string departmentEnglishNameField;
        private string groupField;
        private int groupCodeField;
        private string groupEnglishNameField;
        private string sub_GroupField;
        private int sub_GroupCodeField;
        private string sub_GroupEnglishNameField;
        private string manufacturerField;
        private int manufacturerCodeField;
        private ClsItemModel itemModelField;
        private ClsItemColor itemColorField;
        private ClsItemSize itemSizeField;
        private string attribute1Field;
        private string attribute1CodeField;
        private string oldAttribute1CodeField;
        private string attribute2Field;
        private string attribute2CodeField;
        private string oldAttribute2CodeField;
        private string attribute3Field;
        private string attribute3CodeField;
        private string oldAttribute3CodeField;
        private string attribute4Field;
        private string attribute4CodeField;
        private string oldAttribute4CodeField;
        private string attribute5Field;
        private string attribute5CodeField;
        private string oldAttribute5CodeField;
        private long supplierIDField;
        private string supplierNameField;
        private string supplierCatalogNumberField;
        private double supplierPriceField;
        private string archiveDateField;
        private string blockPurchaseDateField;
        private string blockSalesDateField;
        private string englishNameField;
        private string remarkField;
        private int promoIDField;
        private int promoRankField;
        private long matchingItemIDField;
        private double matchingItemQuantityField;
        private double unitsQuantityField;
        private double lengthField;
        private string lengthSizeField;
        private double widthField;
        private string widthSizeField;
        private double heightField;
        private string heightSizeField;
        private double weightField;
        private string weightSizeField;
        private string picURLField;
        private string modelPicURLField;
        private int currentStoreIDField;
        private int baseLineField;
        private long baseDocNumberField;
        private int baseReferenceField;
        private int baseYearField;
        private double conversionField;
        private string conversionInField;
        private double additionalConversionField;
        private string additionalConversionUOMField;
        private string additionalConversionInField;
        private bool notShowInWebField;
        private bool setModelPropertiesField;
        private bool hierarchyUpdateField;
        private BooleanValue downloadPriceTransparencyAfter48HoursField;
        private string itemDataField;
        private string packageIDField;
        private int rejectTypeIDField;
        private string countryField;
        private string openDateField;
        private int warrantyMonthsField;
        private ClsItemIngredient[] ingredientsField;
        private string errorMessageField;
        private string attribute6Field;
        private string attribute6CodeField;
        private string oldAttribute6CodeField;
        private string attribute7Field;
        private string attribute7CodeField;
        private string oldAttribute7CodeField;
        private bool fullIngredientsReplaceField;
        private double cmtAmaraField;
        private string amaraByField;
        private double cmtAmara2Field;
        private double internalAmaraField;
        private int lineField;
        private double lengthOpticField;
        private double diagonalOpticField;
        private double heightOpticField;
        private string nameInWebField;
        private ClsItemProperty[] propertiesField;
        private ClsItemPrices[] salesPriceField;
        private string nosafKod_2Field;
        private string nosafNm_2Field;
        private string nosafKod_3Field;
        private string nosafNm_3Field;
        private string atarDescriptionField;
        private int energiaField;
        private int pahmemotField;
        private int helbonimField;
        private int shumanimField;
        private int colestrolField;
        private string sub_Group_ENGField;
        private double mhrMivzaField;
        private bool swBonosField;
        private int bonosFlineField;
        private int bonosTlineField;
        private string refAdditionalField;
        private string expiryDateField;
        private int mirsham_PhrmaSoftField;
        private long customerMakatField;
        private ClsParallelItem[] parallelItemsField;
        private QtyTypes qtyTypeField;
        private ClsItemComposition[] compositionDetailsField;
        private int noDiscountField;
        private string nMPICKUPField;
        private string lOCATIONSKUField;
        private string pICKUPDATEField;
        private string pICKUPTIMEField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        public long ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long OldID {
            get {
                return this.oldIDField;
            }
            set {
                this.oldIDField = value;
            }
        }
        
        public long Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        public long PurchasingAccountID {
            get {
                return this.purchasingAccountIDField;
            }
            set {
                this.purchasingAccountIDField = value;
            }
        }
        
        public long SalesAccountID {
            get {
                return this.salesAccountIDField;
            }
            set {
                this.salesAccountIDField = value;
            }
        }
        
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
        
        public string SerialNo {
            get {
                return this.serialNoField;
            }
            set {
                this.serialNoField = value;
            }
        }
        
        public double Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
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
        
        public double DiscountPercent {
            get {
                return this.discountPercentField;
            }
            set {
                this.discountPercentField = value;
            }
        }
        
        public double DiscountTotal {
            get {
                return this.discountTotalField;
            }
            set {
                this.discountTotalField = value;
            }
        }
        
        public double TotalSum {
            get {
                return this.totalSumField;
            }
            set {
                this.totalSumField = value;
            }
        }
        
        public double MaxQuantityInOrder {
            get {
                return this.maxQuantityInOrderField;
            }
            set {
                this.maxQuantityInOrderField = value;
            }
        }
        
        public double CorrectionPrice {
            get {
                return this.correctionPriceField;
            }
            set {
                this.correctionPriceField = value;
            }
        }
        
        public double CorrectionDiscountPercent {
            get {
                return this.correctionDiscountPercentField;
            }
            set {
                this.correctionDiscountPercentField = value;
            }
        }
        
        public double CorrectionQuantity {
            get {
                return this.correctionQuantityField;
            }
            set {
                this.correctionQuantityField = value;
            }
        }
        
        public double ConversionQuantity {
            get {
                return this.conversionQuantityField;
            }
            set {
                this.conversionQuantityField = value;
            }
        }
        
        public string SuperDepartment {
            get {
                return this.superDepartmentField;
            }
            set {
                this.superDepartmentField = value;
            }
        }
        
        public int SuperDepartmentCode {
            get {
                return this.superDepartmentCodeField;
            }
            set {
                this.superDepartmentCodeField = value;
            }
        }
        
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        public int DepartmentCode {
            get {
                return this.departmentCodeField;
            }
            set {
                this.departmentCodeField = value;
            }
        }
        
        public string DepartmentEnglishName {
            get {
                return this.departmentEnglishNameField;
            }
            set {
                this.departmentEnglishNameField = value;
            }
        }
        
        public string Group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        public int GroupCode {
            get {
                return this.groupCodeField;
            }
            set {
                this.groupCodeField = value;
            }
        }
        
        public string GroupEnglishName {
            get {
                return this.groupEnglishNameField;
            }
            set {
                this.groupEnglishNameField = value;
            }
        }
        
        public string Sub_Group {
            get {
                return this.sub_GroupField;
            }
            set {
                this.sub_GroupField = value;
            }
        }
        
        public int Sub_GroupCode {
            get {
                return this.sub_GroupCodeField;
            }
            set {
                this.sub_GroupCodeField = value;
            }
        }
        
        public string Sub_GroupEnglishName {
            get {
                return this.sub_GroupEnglishNameField;
            }
            set {
                this.sub_GroupEnglishNameField = value;
            }
        }
        
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        public int ManufacturerCode {
            get {
                return this.manufacturerCodeField;
            }
            set {
                this.manufacturerCodeField = value;
            }
        }
        
        public ClsItemModel ItemModel {
            get {
                return this.itemModelField;
            }
            set {
                this.itemModelField = value;
            }
        }
        
        public ClsItemColor ItemColor {
            get {
                return this.itemColorField;
            }
            set {
                this.itemColorField = value;
            }
        }
        
        public ClsItemSize ItemSize {
            get {
                return this.itemSizeField;
            }
            set {
                this.itemSizeField = value;
            }
        }
        
        public string Attribute1 {
            get {
                return this.attribute1Field;
            }
            set {
                this.attribute1Field = value;
            }
        }
        
        public string Attribute1Code {
            get {
                return this.attribute1CodeField;
            }
            set {
                this.attribute1CodeField = value;
            }
        }
        
        public string OldAttribute1Code {
            get {
                return this.oldAttribute1CodeField;
            }
            set {
                this.oldAttribute1CodeField = value;
            }
        }
        
        public string Attribute2 {
            get {
                return this.attribute2Field;
            }
            set {
                this.attribute2Field = value;
            }
        }
        
        public string Attribute2Code {
            get {
                return this.attribute2CodeField;
            }
            set {
                this.attribute2CodeField = value;
            }
        }
        
        public string OldAttribute2Code {
            get {
                return this.oldAttribute2CodeField;
            }
            set {
                this.oldAttribute2CodeField = value;
            }
        }
        
        public string Attribute3 {
            get {
                return this.attribute3Field;
            }
            set {
                this.attribute3Field = value;
            }
        }
        
        public string Attribute3Code {
            get {
                return this.attribute3CodeField;
            }
            set {
                this.attribute3CodeField = value;
            }
        }
        
        public string OldAttribute3Code {
            get {
                return this.oldAttribute3CodeField;
            }
            set {
                this.oldAttribute3CodeField = value;
            }
        }
        
        public string Attribute4 {
            get {
                return this.attribute4Field;
            }
            set {
                this.attribute4Field = value;
            }
        }
        
        public string Attribute4Code {
            get {
                return this.attribute4CodeField;
            }
            set {
                this.attribute4CodeField = value;
            }
        }
        
        public string OldAttribute4Code {
            get {
                return this.oldAttribute4CodeField;
            }
            set {
                this.oldAttribute4CodeField = value;
            }
        }
        
        public string Attribute5 {
            get {
                return this.attribute5Field;
            }
            set {
                this.attribute5Field = value;
            }
        }
        
        public string Attribute5Code {
            get {
                return this.attribute5CodeField;
            }
            set {
                this.attribute5CodeField = value;
            }
        }
        
        public string OldAttribute5Code {
            get {
                return this.oldAttribute5CodeField;
            }
            set {
                this.oldAttribute5CodeField = value;
            }
        }
        
        public long SupplierID {
            get {
                return this.supplierIDField;
            }
            set {
                this.supplierIDField = value;
            }
        }
        
        public string SupplierName {
            get {
                return this.supplierNameField;
            }
            set {
                this.supplierNameField = value;
            }
        }
        
        public string SupplierCatalogNumber {
            get {
                return this.supplierCatalogNumberField;
            }
            set {
                this.supplierCatalogNumberField = value;
            }
        }
        
        public double SupplierPrice {
            get {
                return this.supplierPriceField;
            }
            set {
                this.supplierPriceField = value;
            }
        }
        
        public string ArchiveDate {
            get {
                return this.archiveDateField;
            }
            set {
                this.archiveDateField = value;
            }
        }
        
        public string BlockPurchaseDate {
            get {
                return this.blockPurchaseDateField;
            }
            set {
                this.blockPurchaseDateField = value;
            }
        }
        
        public string BlockSalesDate {
            get {
                return this.blockSalesDateField;
            }
            set {
                this.blockSalesDateField = value;
            }
        }
        
        public string EnglishName {
            get {
                return this.englishNameField;
            }
            set {
                this.englishNameField = value;
            }
        }
        
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        public int PromoID {
            get {
                return this.promoIDField;
            }
            set {
                this.promoIDField = value;
            }
        }
        
        public int PromoRank {
            get {
                return this.promoRankField;
            }
            set {
                this.promoRankField = value;
            }
        }
        
        public long MatchingItemID {
            get {
                return this.matchingItemIDField;
            }
            set {
                this.matchingItemIDField = value;
            }
        }
        
        public double MatchingItemQuantity {
            get {
                return this.matchingItemQuantityField;
            }
            set {
                this.matchingItemQuantityField = value;
            }
        }
        
        public double UnitsQuantity {
            get {
                return this.unitsQuantityField;
            }
            set {
                this.unitsQuantityField = value;
            }
        }
        
        public double Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        public string LengthSize {
            get {
                return this.lengthSizeField;
            }
            set {
                this.lengthSizeField = value;
            }
        }
        
        public double Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        public string WidthSize {
            get {
                return this.widthSizeField;
            }
            set {
                this.widthSizeField = value;
            }
        }
        
        public double Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        public string HeightSize {
            get {
                return this.heightSizeField;
            }
            set {
                this.heightSizeField = value;
            }
        }
        
        public double Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        public string WeightSize {
            get {
                return this.weightSizeField;
            }
            set {
                this.weightSizeField = value;
            }
        }
        
        public string PicURL {
            get {
                return this.picURLField;
            }
            set {
                this.picURLField = value;
            }
        }
        
        public string ModelPicURL {
            get {
                return this.modelPicURLField;
            }
            set {
                this.modelPicURLField = value;
            }
        }
        
        public int CurrentStoreID {
            get {
                return this.currentStoreIDField;
            }
            set {
                this.currentStoreIDField = value;
            }
        }
        
        public int BaseLine {
            get {
                return this.baseLineField;
            }
            set {
                this.baseLineField = value;
            }
        }
        
        public long BaseDocNumber {
            get {
                return this.baseDocNumberField;
            }
            set {
                this.baseDocNumberField = value;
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
        
        public int BaseYear {
            get {
                return this.baseYearField;
            }
            set {
                this.baseYearField = value;
            }
        }
        
        public double Conversion {
            get {
                return this.conversionField;
            }
            set {
                this.conversionField = value;
            }
        }
        
        public string ConversionIn {
            get {
                return this.conversionInField;
            }
            set {
                this.conversionInField = value;
            }
        }
        
        public double AdditionalConversion {
            get {
                return this.additionalConversionField;
            }
            set {
                this.additionalConversionField = value;
            }
        }
        
        public string AdditionalConversionUOM {
            get {
                return this.additionalConversionUOMField;
            }
            set {
                this.additionalConversionUOMField = value;
            }
        }
        
        public string AdditionalConversionIn {
            get {
                return this.additionalConversionInField;
            }
            set {
                this.additionalConversionInField = value;
            }
        }
        
        public bool NotShowInWeb {
            get {
                return this.notShowInWebField;
            }
            set {
                this.notShowInWebField = value;
            }
        }
        
        public bool SetModelProperties {
            get {
                return this.setModelPropertiesField;
            }
            set {
                this.setModelPropertiesField = value;
            }
        }
        
        public bool HierarchyUpdate {
            get {
                return this.hierarchyUpdateField;
            }
            set {
                this.hierarchyUpdateField = value;
            }
        }

        public BooleanValue DownloadPriceTransparencyAfter48Hours {
            get {
                return this.downloadPriceTransparencyAfter48HoursField;
            }
            set {
                this.downloadPriceTransparencyAfter48HoursField = value;
            }
        }

        public string ItemData {
            get {
                return this.itemDataField;
            }
            set {
                this.itemDataField = value;
            }
        }
        
        public string PackageID {
            get {
                return this.packageIDField;
            }
            set {
                this.packageIDField = value;
            }
        }
        
        public int RejectTypeID {
            get {
                return this.rejectTypeIDField;
            }
            set {
                this.rejectTypeIDField = value;
            }
        }
        
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public string OpenDate {
            get {
                return this.openDateField;
            }
            set {
                this.openDateField = value;
            }
        }
        
        public int WarrantyMonths {
            get {
                return this.warrantyMonthsField;
            }
            set {
                this.warrantyMonthsField = value;
            }
        }
        
        public ClsItemIngredient[] Ingredients {
            get {
                return this.ingredientsField;
            }
            set {
                this.ingredientsField = value;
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
        
        public string Attribute6 {
            get {
                return this.attribute6Field;
            }
            set {
                this.attribute6Field = value;
            }
        }
        
        public string Attribute6Code {
            get {
                return this.attribute6CodeField;
            }
            set {
                this.attribute6CodeField = value;
            }
        }
        
        public string OldAttribute6Code {
            get {
                return this.oldAttribute6CodeField;
            }
            set {
                this.oldAttribute6CodeField = value;
            }
        }
        
        public string Attribute7 {
            get {
                return this.attribute7Field;
            }
            set {
                this.attribute7Field = value;
            }
        }
        
        public string Attribute7Code {
            get {
                return this.attribute7CodeField;
            }
            set {
                this.attribute7CodeField = value;
            }
        }
        
        public string OldAttribute7Code {
            get {
                return this.oldAttribute7CodeField;
            }
            set {
                this.oldAttribute7CodeField = value;
            }
        }
        
        public bool FullIngredientsReplace {
            get {
                return this.fullIngredientsReplaceField;
            }
            set {
                this.fullIngredientsReplaceField = value;
            }
        }
        
        public double CmtAmara {
            get {
                return this.cmtAmaraField;
            }
            set {
                this.cmtAmaraField = value;
            }
        }
        
        public string AmaraBy {
            get {
                return this.amaraByField;
            }
            set {
                this.amaraByField = value;
            }
        }
        
        public double CmtAmara2 {
            get {
                return this.cmtAmara2Field;
            }
            set {
                this.cmtAmara2Field = value;
            }
        }
        
        public double InternalAmara {
            get {
                return this.internalAmaraField;
            }
            set {
                this.internalAmaraField = value;
            }
        }
        
        public int Line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }
        
        public double LengthOptic {
            get {
                return this.lengthOpticField;
            }
            set {
                this.lengthOpticField = value;
            }
        }
        
        public double DiagonalOptic {
            get {
                return this.diagonalOpticField;
            }
            set {
                this.diagonalOpticField = value;
            }
        }
        
        public double HeightOptic {
            get {
                return this.heightOpticField;
            }
            set {
                this.heightOpticField = value;
            }
        }
        
        public string NameInWeb {
            get {
                return this.nameInWebField;
            }
            set {
                this.nameInWebField = value;
            }
        }
        
        public ClsItemProperty[] Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        public ClsItemPrices[] SalesPrice {
            get {
                return this.salesPriceField;
            }
            set {
                this.salesPriceField = value;
            }
        }
        
        public string NosafKod_2 {
            get {
                return this.nosafKod_2Field;
            }
            set {
                this.nosafKod_2Field = value;
            }
        }
        
        public string NosafNm_2 {
            get {
                return this.nosafNm_2Field;
            }
            set {
                this.nosafNm_2Field = value;
            }
        }
        
        public string NosafKod_3 {
            get {
                return this.nosafKod_3Field;
            }
            set {
                this.nosafKod_3Field = value;
            }
        }
        
        public string NosafNm_3 {
            get {
                return this.nosafNm_3Field;
            }
            set {
                this.nosafNm_3Field = value;
            }
        }
        
        public string AtarDescription {
            get {
                return this.atarDescriptionField;
            }
            set {
                this.atarDescriptionField = value;
            }
        }
        
        public int Energia {
            get {
                return this.energiaField;
            }
            set {
                this.energiaField = value;
            }
        }
        
        public int Pahmemot {
            get {
                return this.pahmemotField;
            }
            set {
                this.pahmemotField = value;
            }
        }
        
        public int Helbonim {
            get {
                return this.helbonimField;
            }
            set {
                this.helbonimField = value;
            }
        }
        
        public int Shumanim {
            get {
                return this.shumanimField;
            }
            set {
                this.shumanimField = value;
            }
        }
        
        public int Colestrol {
            get {
                return this.colestrolField;
            }
            set {
                this.colestrolField = value;
            }
        }
        
        public string Sub_Group_ENG {
            get {
                return this.sub_Group_ENGField;
            }
            set {
                this.sub_Group_ENGField = value;
            }
        }
        
        public double MhrMivza {
            get {
                return this.mhrMivzaField;
            }
            set {
                this.mhrMivzaField = value;
            }
        }
        
        public bool SwBonos {
            get {
                return this.swBonosField;
            }
            set {
                this.swBonosField = value;
            }
        }
        
        public int BonosFline {
            get {
                return this.bonosFlineField;
            }
            set {
                this.bonosFlineField = value;
            }
        }
        
        public int BonosTline {
            get {
                return this.bonosTlineField;
            }
            set {
                this.bonosTlineField = value;
            }
        }
        
        public string RefAdditional {
            get {
                return this.refAdditionalField;
            }
            set {
                this.refAdditionalField = value;
            }
        }
        
        public string ExpiryDate {
            get {
                return this.expiryDateField;
            }
            set {
                this.expiryDateField = value;
            }
        }
        
        public int Mirsham_PhrmaSoft {
            get {
                return this.mirsham_PhrmaSoftField;
            }
            set {
                this.mirsham_PhrmaSoftField = value;
            }
        }
        
        public long CustomerMakat {
            get {
                return this.customerMakatField;
            }
            set {
                this.customerMakatField = value;
            }
        }
        
        public ClsParallelItem[] ParallelItems {
            get {
                return this.parallelItemsField;
            }
            set {
                this.parallelItemsField = value;
            }
        }
        
        public QtyTypes QtyType {
            get {
                return this.qtyTypeField;
            }
            set {
                this.qtyTypeField = value;
            }
        }
        
        public ClsItemComposition[] CompositionDetails {
            get {
                return this.compositionDetailsField;
            }
            set {
                this.compositionDetailsField = value;
            }
        }
        
        public int NoDiscount {
            get {
                return this.noDiscountField;
            }
            set {
                this.noDiscountField = value;
            }
        }
        
        public string NMPICKUP {
            get {
                return this.nMPICKUPField;
            }
            set {
                this.nMPICKUPField = value;
            }
        }
        
        public string LOCATIONSKU {
            get {
                return this.lOCATIONSKUField;
            }
            set {
                this.lOCATIONSKUField = value;
            }
        }
        
        public string PICKUPDATE {
            get {
                return this.pICKUPDATEField;
            }
            set {
                this.pICKUPDATEField = value;
            }
        }
        
        public string PICKUPTIME {
            get {
                return this.pICKUPTIMEField;
            }
            set {
                this.pICKUPTIMEField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Write_DeliveryDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal Write_DeliveryDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        public ClsDeliveryDocument DocumentDetails {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ClsDeliveryDocument)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Cancel_DeliveryDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal Cancel_DeliveryDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
