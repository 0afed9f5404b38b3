/*
 * Downloads the service-calls file for one account. TransferFile asks the Service_Calls web
 * service to build the file from the LkPrm values, then fetches the returned URL with WebClient
 * into the given folder as Service_Calls.txt. The inner catch wraps failures in CustomException,
 * and the outer catch turns them into an UploadResult flagged as an error.
 */
using System;
using System.Linq;
using Uploader.BLL.Models;
using Uploader.Service_CallsWS;

namespace Uploader.BLL.UploadFiles
{
    public class Service_Calls : Uploader
    {
        private global::Uploader.Service_CallsWS.BaseParams prm;
        public Service_Calls(LkParam prm, string _folderName, int _interval)
            : base(prm, _folderName,_interval)
        {
            // Marks this transfer as a download for the Uploader base.
            actionType= TransferType.DownLoad;
        }
        public override UploadResult TransferFile(string filePath)
        {
            try
            {
                try
                {
                    // download from the service
                    global::Uploader.Service_CallsWS.Service_Calls ws = new global::Uploader.Service_CallsWS.Service_Calls();
                    // Timeout is in milliseconds, so the service gets up to 200 seconds to build
                    // the file.
                    ws.Timeout = 200000;
                    prm = new global::Uploader.Service_CallsWS.BaseParams
                    {
                        Company = LkPrm.Company,                        
                        Lk = LkPrm.LkC,
                        SwSQL = LkPrm.SwSQL,
                        UserCounter = LkPrm.UserC,
                        Prt_Company = this.LkPrm.Prt_Company
                    };
                    //-----------------------------------------------------------------------//

                    #region download dle file
                    //-----------------------------------------------------------------------//
                    CreateFileResult res = ws.GetServiceCalls_File(prm);
                    // A service refusal returns before the file name is added, so ErrorsFolderName
                    // is then the bare folder.
                    if (!res.IsSucces)
                        return new UploadResult { IsErrorOccurred = true, Message = res.ErrorMessage, ErrorsFolderName = filePath };
                    // WebClient.DownloadFile overwrites any earlier Service_Calls.txt in that
                    // folder.
                    filePath = filePath + "\\" + "Service_Calls.txt";
                    //download the file
                    using (System.Net.WebClient client = new System.Net.WebClient())
                        client.DownloadFile(res.FilePathToDownload, filePath);
                    return new UploadResult { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath };
                    #endregion
                }
                catch (Exception ex)
                {
                    string strDiv = "<br>";
                    throw new CustomException(" Err in Uploader.Service_Calls" + strDiv +
                                              " Company:" + LkPrm.Company + strDiv +
                                              " Lk:" + LkPrm.LkC + strDiv,
                                             ex);
                }
            }
            catch (CustomException ex)
            {
                // The detailed message is discarded here; callers see only "Upload Error".
                return new UploadResult { IsErrorOccurred = true, Message = "Upload Error", ErrorsFolderName = filePath };
            }

        }
    }
}
