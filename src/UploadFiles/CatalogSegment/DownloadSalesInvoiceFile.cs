using System;

using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.CatalogSegment
{
    /// <summary>
    /// Downloads sales invoice exports in batches, writing a header file and a line file per batch
    /// until the service reports no more export data.
    /// </summary>
    class DownloadSalesInvoiceFile : Uploader
    {

        private global::Uploader.SalesInvoiceWS.BaseParams prm;


        UploadResult UploadResult;

        public global::Uploader.SalesInvoiceWS.CreateFileResult res;
        public global::Uploader.SalesInvoiceWS.Sales_Invoice_Service srv;

        public int NumFile;

        public DownloadSalesInvoiceFile(LkParam prm, string _folderName, int _interval) :
            base(prm, _folderName, _interval)
        {
            actionType = TransferType.DownLoad;
        }

        public override UploadResult TransferFile(string filePath)
        {
            try
            {
                try
                {
                    srv = new global::Uploader.SalesInvoiceWS.Sales_Invoice_Service();
                    // Timeout is in milliseconds, so each web service call may take up to 100
                    // seconds.
                    srv.Timeout = 100000;


                    prm = new global::Uploader.SalesInvoiceWS.BaseParams() { Company = LkPrm.Company,
                        Lk = LkPrm.LkC, SwSQL = LkPrm.SwSQL, UserCounter = LkPrm.UserC, Prt_Company = LkPrm.Prt_Company };

                    // The batch number goes into both file names, so files from one run differ
                    // even though they share the same minute stamp.
                    NumFile = 1;

                    UploadResult = SalesInvoiceFile(filePath);

                    // Each call sets res, and the loop stops once ExportListData comes back null or
                    // empty, or once a batch fails, as that batch is not marked as exported and
                    // would come back again.
                    while (res.ExportListData != null && res.ExportListData!="" && !UploadResult.IsErrorOccurred)
                    {
                        NumFile++;
                        UploadResult = SalesInvoiceFile(filePath);
                    }

                    // The result of the last batch is returned; a failed batch is always the last.
                    return UploadResult;
                }
                catch (Exception ex)
                {
                    string LineBreak = "<br>";
                    throw new CustomException(" Err in Uploader.DownloadSalesInvoiceFile" + LineBreak + " Company:"
                       + LkPrm.Company + LineBreak + " Lk:" + LkPrm.LkC + LineBreak, ex);
                }
            }
            catch (CustomException)
            {
                // The wrapped CustomException is dropped here, so the caller sees only the generic
                // message.
                return (new UploadResult() { IsErrorOccurred = true, Message = "Upload Error", ErrorsFolderName = filePath });
            }
        }

        public UploadResult SalesInvoiceFile(string filePath)
        {

               
            // Sets the shared res field that the loop condition in TransferFile reads.
            res = srv.GetSalesInvoice_File(prm);

            if (!res.IsSucces)
                return (new UploadResult() { IsErrorOccurred = true, Message = res.ErrorMessage, ErrorsFolderName = filePath });
            try
            {


                // The service returns the header URL and the line URL in one string separated by
                // '^', with headers first.
                string[] fileNamePath = res.FilePathToDownload.Split('^');

                // Minute-resolution stamp, e.g. 5 March 2024 14:07 gives "050320241407".
                string str_DateTime = System.DateTime.Now.ToString("ddMMyyyyHHmm");

                // With fewer than two parts nothing is downloaded: that reports OK when no batch is
                // named, and is an error for a named batch, which then stays unexported.
                if (fileNamePath.Length > 1)
                {
                    using (System.Net.WebClient client = new System.Net.WebClient())
                    {
                        client.DownloadFile(fileNamePath[0], filePath + "\\sg_invoice_headers" + str_DateTime + "_" + NumFile + ".txt");
                        client.DownloadFile(fileNamePath[1], filePath + "\\sg_invoice_lines" + str_DateTime + "_" + NumFile + ".txt");
                    }

                    // Runs only after both downloads succeed, so a failed download never reaches
                    // this call. A batch that the service does not mark is reported as failed.
                    bool ChangeExportedFlag = srv.SetExpInvoice(prm, res.ExportListData);
                    if (!ChangeExportedFlag)
                        return (new UploadResult() { IsErrorOccurred = true, Message = "Upload Error", ErrorsFolderName = filePath });


                }
                else if (!string.IsNullOrEmpty(res.ExportListData))
                    return (new UploadResult() { IsErrorOccurred = true, Message = "Upload Error", ErrorsFolderName = filePath });
            }
            catch (Exception ex)
            {
                return (new UploadResult() { IsErrorOccurred = true, Message = ex.Message, ErrorsFolderName = filePath });
            }


            return (new UploadResult() { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath });

        }
    }
}
