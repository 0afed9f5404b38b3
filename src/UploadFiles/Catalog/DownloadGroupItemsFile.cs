/*
 * Obtains a group items file for the company and Lk in LkPrm: the web service prepares it, and the
 * returned location is downloaded into the target folder as t_class.txt. Failures of the call, the
 * download or the file write all become an UploadResult with IsErrorOccurred set. The outer catch
 * also appends the wrapped exception's Message.
 */
using System;
using Uploader.GroupItemsWS;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.Catalog
{
    public class DownloadGroupItemsFile : Uploader
    {

        private global::Uploader.GroupItemsWS.BaseParams prm;

        /// <summary>
        /// Sets only actionType itself; LkPrm, folder and interval go to the base constructor.
        /// </summary>
        public DownloadGroupItemsFile(LkParam prm, string _folderName, int _interval) :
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
                    GroupItems_Service repSrc = new GroupItems_Service();

                    repSrc.Timeout = 20000;

                    prm = new GroupItemsWS.BaseParams() { Company = LkPrm.Company,
                        Lk = LkPrm.LkC, SwSQL = LkPrm.SwSQL, UserCounter = LkPrm.UserC, Prt_Company = LkPrm.Prt_Company };

                    GroupItemsWS.CreateFileResult res = repSrc.GetGroupItems_File(prm);

                    if (!res.IsSucces)
                        return (new UploadResult() { IsErrorOccurred = true, Message = res.ErrorMessage, ErrorsFolderName = filePath });

                    // Appended after the success check, so a service refusal reports the bare
                    // folder while a later failure reports the full file path.
                    filePath = filePath + "\\t_class.txt";



                    using (System.Net.WebClient client = new System.Net.WebClient())
                        client.DownloadFile(res.FilePathToDownload, filePath);

                    return (new UploadResult() { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath });
                }
                catch (Exception ex)
                {
                    string LineBreak = "<br>";
                    throw new CustomException(" Err in Uploader.DownloadGroupItemsFile" + LineBreak + " Company:"
                       + LkPrm.Company + LineBreak + " Lk:" + LkPrm.LkC + LineBreak, ex);
                }
            }
            catch (CustomException ex)
            {
                return (new UploadResult() { IsErrorOccurred = true, Message = "Upload Error " + ex.Message, ErrorsFolderName = filePath });
            }
        }
    }
}
