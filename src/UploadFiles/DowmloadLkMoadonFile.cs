/*
 * Downloads the LkMoadon file that the service builds for the current company and Lk into the
 * given folder as LkMoadon.txt, after checking that the service call succeeded. Like
 * DownloadShochen and DownloadItemsFile, its final error result includes the wrapped exception's
 * message, which names the class, Company and Lk separated by <br>.
 */
using System;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles
{
    internal class DowmloadLkMoadonFile : Uploader
    {
        LkMoadonWS.BaseParams prm;

        public DowmloadLkMoadonFile(LkParam prm, string _folderName, int _interval)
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
                LkMoadonWS.LkMoadon_Service ws = new LkMoadonWS.LkMoadon_Service();
                ws.Timeout = 200000;
                // prm is a field; the catch below takes the company and Lk from LkPrm, which is set
                // even when the failure comes before this line.
                prm = new LkMoadonWS.BaseParams()
                {
                    Company = LkPrm.Company,
                    Lk = LkPrm.LkC,
                    SwSQL = LkPrm.SwSQL,
                    UserCounter = LkPrm.UserC,
                    Prt_Company = LkPrm.Prt_Company
                };

                // r.FilePathToDownload becomes the WebClient source address, so it has to be
                // reachable from the machine running this code.
                LkMoadonWS.CreateFileResult r = ws.GetLkMoadon_File(prm);

                if (!r.IsSucces)
                    return new UploadResult()
                    {
                        IsErrorOccurred = true,
                        Message = r.ErrorMessage,
                        ErrorsFolderName = filePath,
                    };

                // Appending the name changes filePath, so every later result, including the one
                // from the outer catch, reports the full file path.
                filePath = filePath + "\\LkMoadon.txt";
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
                throw new CustomException(" Err in Uploader.DowmloadLkMoadonFile" + LineBreak + " Company:" + LkPrm.Company + LineBreak +
                     " Lk:" + LkPrm.LkC + LineBreak, ex);
            }
            }
            catch (CustomException ex)
            {
                // The message is "Upload Error", a space, then the CustomException text starting
                // with Err in Uploader.DowmloadLkMoadonFile, with its <br> tags left in.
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
