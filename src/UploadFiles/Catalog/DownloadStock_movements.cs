/*
 * Downloads a stock movements file. The service is called with the company, Lk, SwSQL, user
 * counter and Prt_Company from LkPrm, and if it reports success the file at r.FilePathToDownload
 * is fetched into the target folder as Stock_movements.txt. Failures reported by the service keep
 * its error text, while exceptions from the call or the download end as an "Upload Error" result
 * through the nested catches.
 */
using System;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.Catalog
{
    public class DownloadStock_movements : Uploader
    {
        Stock_movementsWS.BaseParams prm;

        public DownloadStock_movements(LkParam prm, string _folderName, int _interval)
            : base(prm, _folderName, _interval)
        {
            actionType = TransferType.DownLoad;
        }
        public override UploadResult TransferFile(string filePath)
        {
            try
            {
            try
            {
                Stock_movementsWS.Stock_movements_Service ws = new Stock_movementsWS.Stock_movements_Service();
                // This service gets 250000, the longest timeout in this set, which it shares only
                // with the items download.
                ws.Timeout = 250000;
                prm = new Stock_movementsWS.BaseParams()
                {
                    Company = LkPrm.Company,
                    Lk = LkPrm.LkC,
                    SwSQL = LkPrm.SwSQL,
                    UserCounter = LkPrm.UserC,
                    Prt_Company = LkPrm.Prt_Company
                };

                Stock_movementsWS.CreateFileResult r = ws.GetStock_movements_File(prm);

                // The file is fetched only when the service reports success; otherwise the result
                // carries the bare folder, since the file name has not been appended yet.
                if (!r.IsSucces)
                    return new UploadResult()
                    {
                        IsErrorOccurred = true,
                        Message = r.ErrorMessage,
                        ErrorsFolderName = filePath,
                    };

                filePath = filePath + "\\Stock_movements.txt";
                using (System.Net.WebClient wclient = new System.Net.WebClient())
                    wclient.DownloadFile(r.FilePathToDownload, filePath);

                return new UploadResult()
                {
                    IsErrorOccurred = false,
                    Message = "OK",
                    ErrorsFolderName = filePath,
                };
            }
            catch (Exception ex)
            {
                string LineBreak = "<br>";
                throw new CustomException(" Err in Uploader.DownloadStock_movements" + LineBreak + " Company:" + LkPrm.Company + LineBreak +
                    " Lk:" + LkPrm.LkC + LineBreak, ex);
            }
            }
            catch (CustomException)
            {
                // Every failure in the inner block arrives here as a CustomException. Its message
                // is discarded and replaced by the fixed text, so the caller cannot tell a service
                // fault from a download fault.
                return new UploadResult()
                {
                    IsErrorOccurred = true,
                    Message = "Upload Error",
                    ErrorsFolderName = filePath,

                };
            }
        }
    }
}
