/*
 * Requests a model items file from its web service for the company and Lk in LkPrm, then saves the
 * returned file into the given folder as t_buyers.txt. The service call, its IsSucces check and
 * the WebClient download run in that order inside one try block. Each failure is reported as an
 * UploadResult with IsErrorOccurred set rather than thrown.
 */
using System;
using Uploader.ModelItemsWS;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.Catalog
{
    public class DownloadModelItemsFile : Uploader
    {

        private global::Uploader.ModelItemsWS.BaseParams prm;

        public DownloadModelItemsFile(LkParam prm, string _folderName, int _interval) :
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
                    ModelItems_Service repSrc = new ModelItems_Service();

                    repSrc.Timeout = 20000;

                    // All five fields come straight from LkPrm; LkC feeds Lk and UserC feeds
                    // UserCounter.
                    prm = new global::Uploader.ModelItemsWS.BaseParams()
                    {
                        Company = LkPrm.Company,
                        Lk = LkPrm.LkC,
                        SwSQL = LkPrm.SwSQL,
                        UserCounter = LkPrm.UserC,
                        Prt_Company = LkPrm.Prt_Company
                    };

                    global::Uploader.ModelItemsWS.CreateFileResult res = repSrc.GetModelItems_File(prm);

                    // On refusal nothing is downloaded, and an existing t_buyers.txt in the folder
                    // is left as it was.
                    if (!res.IsSucces)
                        return (new UploadResult() { IsErrorOccurred = true, Message = res.ErrorMessage, ErrorsFolderName = filePath });

                    filePath = filePath + "\\t_buyers.txt";



                    using (System.Net.WebClient client = new System.Net.WebClient())
                        client.DownloadFile(res.FilePathToDownload, filePath);

                    // On success ErrorsFolderName holds the saved file's path, for example
                    // C:\out\t_buyers.txt.
                    return (new UploadResult() { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath });
                }
                catch (Exception ex)
                {
                    string LineBreak = "<br>";
                    throw new CustomException(" Err in Uploader.DownloadModelItemsFile" + LineBreak + " Company:"
                       + LkPrm.Company + LineBreak + " Lk:" + LkPrm.LkC + LineBreak, ex);
                }
            }
            catch (CustomException)
            {
                return (new UploadResult() { IsErrorOccurred = true, Message = "Upload Error" , ErrorsFolderName = filePath });
            }
        }
    }
}
