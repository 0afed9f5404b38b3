/*
 * Downloads an item-tree CSV for one account. TransferFile asks the ItemTrees web service to build
 * the file from the account values in LkPrm and a day count, then fetches the returned URL with
 * WebClient into the given folder as ItemsTree.CSV. A service refusal and any exception both come
 * back as an UploadResult with IsErrorOccurred set, never as a thrown exception. The inner catch
 * wraps failures in CustomException, and the outer catch turns that into the generic "Upload
 * Error" result.
 */
using System;
using System.Linq;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles
{
    public class DownloadItemTreesFile : Uploader
    {
        /// <summary>
        /// Sent to the service as ItemsPrm.NumDaysLastUpdate and set only by the constructor.
        /// </summary>
        private int NumDaysLastUpdate;
        private string DownloadFileNm;
        private global::Uploader.ItemTreesWS.BaseParams prm;
        public DownloadItemTreesFile(LkParam prm, string _folderName, int _interval, int _NumDaysLastUpdate)
            : base(prm, _folderName,_interval)
        {
            NumDaysLastUpdate = _NumDaysLastUpdate;
            // Marks this transfer as a download for the Uploader base.
            actionType = TransferType.DownLoad;            
        }  
        public override UploadResult TransferFile(string filePath)
        {
            try
            {
                try
                {
                    // download from the service
                    global::Uploader.ItemTreesWS.ItemTrees_Service ws = new global::Uploader.ItemTreesWS.ItemTrees_Service();
                    // Timeout is in milliseconds, so the service call may take up to 50 seconds.
                    ws.Timeout = 50000;
                    prm = new global::Uploader.ItemTreesWS.BaseParams
                    {
                        Company = this.LkPrm.Company,                        
                        Lk = this.LkPrm.LkC,
                        SwSQL = this.LkPrm.SwSQL,
                        UserCounter = this.LkPrm.UserC,
                        Prt_Company = this.LkPrm.Prt_Company

                    }; DownloadFileNm = "ItemsTree.CSV";
                    // filePath arrives as a folder; from here on it names the target file, and
                    // that full path is what ErrorsFolderName reports in the results below.
                    filePath = filePath + "\\" + DownloadFileNm;
                    //-----------------------------------------------------------------------//

                    #region download dle file
                    //-----------------------------------------------------------------------//
                    prm.FilePath = DownloadFileNm;
                    global::Uploader.ItemTreesWS.ItemsPrm itmprm = new global::Uploader.ItemTreesWS.ItemsPrm();
                    itmprm.NumDaysLastUpdate = NumDaysLastUpdate;
                    global::Uploader.ItemTreesWS.CreateFileResult res = ws.GetItemTrees_File(prm, itmprm);
                    // IsSucces false means no file was produced, and the service's ErrorMessage
                    // becomes the result Message.
                    if (!res.IsSucces)
                        return new UploadResult { IsErrorOccurred = true, Message = res.ErrorMessage, ErrorsFolderName = filePath };
                    //download the file
                    // DownloadFile overwrites an existing file of the same name in the folder.
                    using (System.Net.WebClient client = new System.Net.WebClient())
                        client.DownloadFile(res.FilePathToDownload, filePath);
                    return new UploadResult { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath };
                    #endregion
                    
                }
                catch (Exception ex)
                {
                    string strDiv = "<br>";
                    // Company and Lk come from LkPrm, which is set even when the failure comes
                    // before prm.
                    throw new CustomException(" Err in Uploader.DownloadItemTreesFile" + strDiv +
                                              " Company:" + LkPrm.Company + strDiv +
                                              " Lk:" + LkPrm.LkC + strDiv,
                                             ex);
                }
            }
            catch (CustomException ex)
            {
                // The wrapped details are dropped here; callers see only "Upload Error" and the
                // path.
                return new UploadResult { IsErrorOccurred = true, Message = "Upload Error", ErrorsFolderName = filePath };
            }

        }
    }
}
