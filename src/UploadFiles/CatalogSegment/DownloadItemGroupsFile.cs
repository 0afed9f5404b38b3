/*
 * Download step for the item-groups segment. It calls the Dep_Service web service to build the
 * department file, then fetches it over HTTP into the target folder as sg_item_groups.txt and
 * returns an UploadResult describing the outcome.
 */
using System;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.CatalogSegment
{
    public class DownloadItemGroupsFile : Uploader
    {
        private DepWS.BaseParams prm;

        public DownloadItemGroupsFile(LkParam prm, string _folderName, int _interval)
            : base(prm, _folderName, _interval)
        {
            actionType = TransferType.DownLoad;
        }

        /// <summary>
        /// A service-side failure returns Cfr.ErrorMessage with the folder unchanged. An exception
        /// after the file name is appended reports the full file path instead.
        /// </summary>
        public override UploadResult TransferFile(string filePath)
        {
            try
            {
                try
                {
                    DepWS.Dep_Service DS = new DepWS.Dep_Service();
                    // The file-creation call times out after 20 seconds. The later download is not
                    // bound by this value.
                    DS.Timeout = 20000;
                    prm = new DepWS.BaseParams()
                    {
                        Company = LkPrm.Company,
                        Lk = LkPrm.LkC,
                        SwSQL = LkPrm.SwSQL,
                        UserCounter = LkPrm.UserC,
                        Prt_Company = LkPrm.Prt_Company
                    };
                    DepWS.CreateFileResult Cfr = DS.GetDep_FileSegment(prm);
                    if (!Cfr.IsSucces)
                        return new UploadResult()
                        {
                            IsErrorOccurred = true,
                            Message = Cfr.ErrorMessage,
                            ErrorsFolderName = filePath
                        };




                    // The fixed file name means each run replaces the previous download in the
                    // same folder.
                    filePath += @"\sg_item_groups.txt";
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
                    // The CustomException constructor emails the company and Lk values along with
                    // the stack details. The outer catch converts it to an "Upload Error" result
                    // instead of rethrowing.
                    throw new CustomException(" Err in Uploader.DownloadItemGroupsFile" + br +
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
