/*
 * Asks a web service to build a file for the company and Lk held in LkPrm, then downloads that
 * file into the given folder as f_Shonot.txt from the address the service returns. A refusal from
 * the service becomes an error result that carries its message. Any exception is wrapped in a
 * CustomException by the inner catch and turned into a generic error result by the outer one, so
 * callers get a result rather than an exception.
 */
using System;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.Catalog
{
    public class DownloadShonotFile : Uploader
    {
        Prt_ShonotWS.BaseParams prm;

        public DownloadShonotFile(LkParam prm, string _folderName, int _interval)
            : base(prm, _folderName, _interval)
        {
            // actionType is inherited; setting it to DownLoad marks this transfer as a fetch from
            // the server rather than a send.
            actionType = TransferType.DownLoad;
        }

        public override UploadResult TransferFile(string filePath)
        {
            try
            {
            try
            {
                Prt_ShonotWS.Shonot_Service ws = new Prt_ShonotWS.Shonot_Service();
                 // The timeout here is 20000, lower than the 100000 to 250000 the other classes in
                 // this set give their services.
                 ws.Timeout = 20000;
                prm = new Prt_ShonotWS.BaseParams()
                {
                    Company = LkPrm.Company,
                    Lk = LkPrm.LkC,
                    SwSQL = LkPrm.SwSQL,
                    UserCounter = LkPrm.UserC,
                    Prt_Company = LkPrm.Prt_Company
                };

                Prt_ShonotWS.CreateFileResult r = ws.GetPrt_Shonot_File(prm);

                if (!r.IsSucces)
                    return new UploadResult()
                    {
                        IsErrorOccurred = true,
                        Message = r.ErrorMessage,
                        ErrorsFolderName = filePath,
                    };

                // filePath enters as a folder and names the file from here on, so ErrorsFolderName
                // holds the full file path on success; for example, dir becomes dir\\f_Shonot.txt.
                filePath = filePath + "\\f_Shonot.txt";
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
                throw new CustomException(" Err in Uploader.DownloadShonotFile" + LineBreak + " Company:" + LkPrm.Company + LineBreak +
                     " Lk:" + LkPrm.LkC + LineBreak, ex);

            }
            }
            catch (CustomException)
            {
                // The wrapped text with Company and Lk is dropped here. ErrorsFolderName is the
                // bare folder if the failure came before the file name was appended, and the full
                // file path if it came after.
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
