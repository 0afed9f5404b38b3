/*
 * Downloads a group department file: its web service prepares the file for the company and Lk in
 * LkPrm, and WebClient saves it into the given folder as t_dept.txt. Unlike several sibling
 * downloads, a thrown failure here keeps the wrapped exception's Message in the result text.
 */
using System;
using Uploader.GroupDepWS;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.Catalog
{
    public class DownloadGroupDepFile : Uploader
    {

        private global::Uploader.GroupDepWS.BaseParams prm;

        public DownloadGroupDepFile(LkParam prm, string _folderName, int _interval) :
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
                    GroupDep_Service repSrc = new GroupDep_Service();

                    repSrc.Timeout = 20000;

                    // global:: starts lookup at the root namespace, so Uploader here names the
                    // namespace and not the Uploader base class.
                    prm = new global::Uploader.GroupDepWS.BaseParams() { Company = LkPrm.Company,
                        Lk = LkPrm.LkC, SwSQL = LkPrm.SwSQL, UserCounter = LkPrm.UserC, Prt_Company = LkPrm.Prt_Company };

                    global::Uploader.GroupDepWS.CreateFileResult res = repSrc.GetGroupDepItems_File(prm);

                    if (!res.IsSucces)
                        return (new UploadResult() { IsErrorOccurred = true, Message = res.ErrorMessage, ErrorsFolderName = filePath });

                    // For folder D:\data the saved file is D:\data\t_dept.txt.
                    filePath = filePath + "\\t_dept.txt";



                    using (System.Net.WebClient client = new System.Net.WebClient())
                        client.DownloadFile(res.FilePathToDownload, filePath);

                    return (new UploadResult() { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath });
                }
                catch (Exception ex)
                {
                    string LineBreak = "<br>";
                    throw new CustomException(" Err in Uploader.DownloadGroupDepFile" + LineBreak + " Company:"
                       + LkPrm.Company + LineBreak + " Lk:" + LkPrm.LkC + LineBreak, ex);
                }
            }
            catch (CustomException ex)
            {
                // The CustomException's Message is appended after "Upload Error ", so the result
                // carries its text rather than only the fixed label.
                return (new UploadResult() { IsErrorOccurred = true, Message = "Upload Error " + ex.Message, ErrorsFolderName = filePath });
            }
        }
    }
}
