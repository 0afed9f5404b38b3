/*
 * Pulls the stores file that the service builds for the current company and Lk, and saves it in
 * the target folder as t_stores.txt. The service call must succeed before any download is tried,
 * and a failed call returns its error text. Every thrown exception is caught twice: first to add
 * Company and Lk in a CustomException, then to turn that into an error result.
 */
using System;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.Catalog
{
    public class DownloadStoreFile : Uploader
    {
        StoresWS.BaseParams prm;

        public DownloadStoreFile(LkParam prm, string _folderName, int _interval)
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
                StoresWS.Stores_Service ws = new StoresWS.Stores_Service();
                ws.Timeout = 200000;
                prm = new StoresWS.BaseParams()
                {
                    Company = LkPrm.Company,
                    Lk = LkPrm.LkC,
                    SwSQL = LkPrm.SwSQL,
                    UserCounter = LkPrm.UserC,
                    Prt_Company = LkPrm.Prt_Company
                };
                // The result exposes IsSucces, ErrorMessage and FilePathToDownload; on success
                // only the last is used, as the source address for WebClient.
                StoresWS.CreateFileResult r = ws.GetStores_File(prm);

                if (!r.IsSucces)
                    return new UploadResult()
                    {
                        IsErrorOccurred = true,
                        Message = r.ErrorMessage,
                        ErrorsFolderName = filePath,
                    };

                filePath = filePath + "\\t_stores.txt";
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
                // The parts are joined with <br>, so the message reads as separate lines when
                // shown as HTML; the original exception is kept as the inner exception.
                throw new CustomException(" Err in Uploader.DownloadStoreFile" + LineBreak + " Company:" + LkPrm.Company + LineBreak +
                     " Lk:" + LkPrm.LkC + LineBreak, ex);
            }
            }
            catch (CustomException)
            {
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
