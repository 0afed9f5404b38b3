/*
 * Declares an enumeration of activity kinds nested in an otherwise empty class, so callers write
 * ActivityType.Type values.
 */
namespace Uploader.BLL.Models
{
    public class ActivityType
    {
        public ActivityType()
        {
        }

        public enum Type
        {
            /// <summary>
            /// NONE is fixed at zero, the default of an unassigned Type; each later member counts
            /// up by one, so DownloadSupplier is 1.
            /// </summary>
            NONE = 0,
            DownloadSupplier,
            DownloadCustomer,
            UploadItemsPicture,
            UploadOriginalDocuments,
            UploadShippingDocuments,
            UploadSignedShippingDocs,
            DownloadOrder,
            DownloadItems,
            UploadInventory_Counts,
            DownloadPurchaseOrder,
            DownloadCatalog,
            UploadTaxInvoiceSales,
            UploadGoodsReceiptDocuments,
            DownloadItemTrees,
            DownloadDocuments270,
            DownloadService_Calls,
            DownloadStock_movements,
            DownloadCatalogSegment,
            DownloadSochen,
            DownloadLkMoadon,
            DownloadPresenceHours,
            DownloadDocuments271,
            DownloadDocuments670,
            DownloadDocuments671,
            DownloadInternalOrder,
            /// <summary>
            /// Adding members here keeps existing numbers stable; inserting or reordering earlier
            /// shifts them.
            /// </summary>
            DownloadDocuments651
        }
    }
}
