/*
 * Retrieves a Godel file for the company and Lk in LkPrm: a web service call prepares it, and
 * WebClient saves it as f_Godel.txt under the given folder. Success yields Message "OK" with the
 * saved path in ErrorsFolderName; a refusal or a thrown failure yields an UploadResult with
 * IsErrorOccurred set.
 */
using System;
using Uploader.GodelWS;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.Catalog
{
    public class DownloadGodelFile : Uploader
    {

        private global::Uploader.GodelWS.BaseParams prm;

        /// <summary>
        /// Sets the inherited actionType to DownLoad; the other arguments pass unchanged to the
        /// base constructor.
        /// </summary>
        public DownloadGodelFile(LkParam prm, string _folderName, int _interval) : 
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
                    Godel_Service repSrc = new Godel_Service();

                    repSrc.Timeout = 20000;

                    prm = new GodelWS.BaseParams() { Company = LkPrm.Company,
                        Lk = LkPrm.LkC, SwSQL = LkPrm.SwSQL, UserCounter = LkPrm.UserC, Prt_Company = LkPrm.Prt_Company };

                    GodelWS.CreateFileResult res = repSrc.GetPrt_Godel_File(prm);

                    if (!res.IsSucces)
                        return (new UploadResult() { IsErrorOccurred = true, Message = res.ErrorMessage, ErrorsFolderName = filePath });

                    // With folder C:\out the result is C:\out\f_Godel.txt.
                    filePath = filePath + "\\f_Godel.txt";



                    using (System.Net.WebClient client = new System.Net.WebClient())
                        client.DownloadFile(res.FilePathToDownload, filePath);


                    return (new UploadResult() { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath });
                }
                catch (Exception ex)
                {
                    // The "<br>" separators put the method name, Company and Lk on separate lines
                    // when the text is shown as HTML, and the caught exception travels as the
                    // inner exception.
                    string LineBreak = "<br>";
                    throw new CustomException(" Err in Uploader.DownloadGodelFile" + LineBreak + " Company:"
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
