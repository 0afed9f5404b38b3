/*
 * Fetches a file from the Prt_GroupTtWS service for the company and Lk in LkPrm and stores it as
 * f_GroupTt.txt in the given folder. The call and the download run in sequence in one method. Any
 * failure returns an UploadResult with IsErrorOccurred set, and the error text built in the inner
 * catch is not kept.
 */
using System;
using Uploader.Prt_GroupTtWS;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.Catalog
{
    public class DownloadGrpTtFile : Uploader
    {

        /// <summary>
        /// The field is set on each TransferFile call and read only inside it.
        /// </summary>
        private global::Uploader.Prt_GroupTtWS.BaseParams prm;

        public DownloadGrpTtFile(LkParam prm, string _folderName, int _interval) :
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
                    GroupTt_Service repSrc = new GroupTt_Service();

                    repSrc.Timeout = 20000;

                    prm = new Prt_GroupTtWS.BaseParams() { Company = LkPrm.Company,
                        Lk = LkPrm.LkC, SwSQL = LkPrm.SwSQL, UserCounter = LkPrm.UserC, Prt_Company = LkPrm.Prt_Company };

                    // The request carries only the base parameters taken from LkPrm.
                    Prt_GroupTtWS.CreateFileResult res = repSrc.GetPrt_GrpTt_File(prm);

                    if (!res.IsSucces)
                        return (new UploadResult() { IsErrorOccurred = true, Message = res.ErrorMessage, ErrorsFolderName = filePath });

                    // A folder of C:\out yields C:\out\f_GroupTt.txt.
                    filePath = filePath + "\\f_GroupTt.txt";



                    using (System.Net.WebClient client = new System.Net.WebClient())
                        client.DownloadFile(res.FilePathToDownload, filePath);


                    return (new UploadResult() { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath });
                }
                catch (Exception ex)
                {
                    // HTML-style "<br>" separators put the method name, Company and Lk on their
                    // own lines.
                    string LineBreak = "<br>";
                    throw new CustomException(" Err in Uploader.DownloadGrpTtFile" + LineBreak + " Company:"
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
