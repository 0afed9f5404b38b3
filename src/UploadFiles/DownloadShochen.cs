/*
 * Downloads the Sochen file that the service builds for the company and Lk in LkPrm and stores it
 * in the given folder as Sochen.txt. The service call comes first, and the download runs only if
 * it reports success. Exceptions from either step are wrapped with Company and Lk, and the outer
 * catch returns them as an error whose message includes that wrapped text.
 */
using System;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles
{
    internal class DownloadShochen : Uploader
    {
        SochenWS.BaseParams prm;

        public DownloadShochen(LkParam prm, string _folderName, int _interval)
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
                SochenWS.Sochen_Service ws = new SochenWS.Sochen_Service();
                // 100000 applies to the service proxy only; the WebClient below is a separate
                // object and is not bound by it.
                ws.Timeout = 100000;
                prm = new SochenWS.BaseParams()
                {
                    Company = LkPrm.Company,
                    Lk = LkPrm.LkC,
                    SwSQL = LkPrm.SwSQL,
                    UserCounter = LkPrm.UserC,
                    Prt_Company = LkPrm.Prt_Company
                };

                SochenWS.CreateFileResult r = ws.GetSochen_File(prm);

                if (!r.IsSucces)
                    return new UploadResult()
                    {
                        IsErrorOccurred = true,
                        Message = r.ErrorMessage,
                        ErrorsFolderName = filePath,
                    };

                // A folder named dir gives dir\\Sochen.txt, the path that both the download and
                // the results use.
                filePath = filePath + "\\Sochen.txt";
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
                throw new CustomException(" Err in Uploader.DownloadShochen" + LineBreak + " Company:" + LkPrm.Company + LineBreak +
                     " Lk:" + LkPrm.LkC + LineBreak, ex);
            }
            }
            catch (CustomException ex)
            {
                // The result message begins with "Upload Error" and a space, then the wrapped
                // text, so the Company and Lk of the failing call reach the caller.
                return new UploadResult()
                {
                    IsErrorOccurred = true,
                    Message = "Upload Error " + ex.Message,
                    ErrorsFolderName = filePath,

                };
            }
        }
    }
}
