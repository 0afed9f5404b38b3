/*
 * Download step for the card-groups segment. It asks the CardGroups web service to create the
 * file, then downloads it from the returned location into the given folder as sg_cardgroups.txt,
 * reporting the outcome as an UploadResult.
 */
using System;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.CatalogSegment
{
    public class DownloadCardGroupsFile : Uploader
    {
        private CardGroupsWS.BaseParams prm;
        public DownloadCardGroupsFile(LkParam prm, string _folderName, int _interval)
            : base(prm, _folderName, _interval)
        {
            actionType = TransferType.DownLoad;
        }

        /// <summary>
        /// filePath is the target folder. On success ErrorsFolderName holds the full file path. A
        /// failure reported by the service returns the bare folder. A failure after the file name
        /// is appended returns the extended path.
        /// </summary>
        public override UploadResult TransferFile(string filePath)
        {
            try
            {
                try
                {
                    CardGroupsWS.CardGroups CG = new CardGroupsWS.CardGroups();
                    // 20000 ms limits the file-creation request. The WebClient download uses its
                    // own default timeout.
                    CG.Timeout = 20000;
                    prm = new CardGroupsWS.BaseParams()
                    {
                        Company = LkPrm.Company,
                        Lk = LkPrm.LkC,
                        SwSQL = LkPrm.SwSQL,
                        UserCounter = LkPrm.UserC,
                        Prt_Company = LkPrm.Prt_Company
                    };
                    CardGroupsWS.CreateFileResult Cfr = CG.GetCardGroups_File(prm);
                    if (!Cfr.IsSucces)
                        return new UploadResult()
                        {
                            IsErrorOccurred = true,
                            Message = Cfr.ErrorMessage,
                            ErrorsFolderName = filePath
                        };




                    // A file already at this path is overwritten by DownloadFile.
                    filePath += @"\sg_cardgroups.txt";
                    using (System.Net.WebClient client = new System.Net.WebClient())
                        client.DownloadFile(Cfr.FilePathToDownload, filePath);
                    return new UploadResult()
                    {
                        IsErrorOccurred = false,
                        Message = "OK",
                        ErrorsFolderName = filePath
                    };
                }
                catch (Exception ex)
                {
                    var br = "<br>";
                    // Wrapping the error in CustomException sends the error mail from its
                    // constructor. The outer catch then turns it into a generic "Upload Error"
                    // result, so errors in these steps never leave TransferFile.
                    throw new CustomException(" Err in Uploader.DownloadCardGroupsFile" + br +
                                                " Company:" + LkPrm.Company + br +
                                                " Lk:" + LkPrm.LkC + br , ex);
                }
            }
            catch (CustomException)
            {
                return new UploadResult()
                {
                    IsErrorOccurred = true,
                    Message = "Upload Error",
                    ErrorsFolderName = filePath
                };
            }
        }//EndTransferFile                
    }
}
