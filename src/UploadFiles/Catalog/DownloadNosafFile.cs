/*
 * Downloads a Nosaf file: the PrtNosafWS service prepares it for the company and Lk in LkPrm, and
 * WebClient copies it from the returned location into the target folder as f_Nosaf.txt. Any
 * exception in those steps is wrapped in a CustomException and caught at once by the outer
 * handler, so the caller receives an UploadResult instead of the exception.
 */
using System;
using Uploader.PrtNosafWS;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.Catalog
{
    public class DownloadNosafFile : Uploader
    {

        private global::Uploader.PrtNosafWS.BaseParams prm;

        /// <summary>
        /// The LkPrm, folder and interval values are handled by the base constructor; this
        /// constructor adds only the transfer type.
        /// </summary>
        public DownloadNosafFile(LkParam prm, string _folderName, int _interval) :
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
                    Nosaf_Service repSrc = new Nosaf_Service();

                    repSrc.Timeout = 20000;

                    prm = new PrtNosafWS.BaseParams()
                    {
                        Company = LkPrm.Company,
                        Lk = LkPrm.LkC,
                        SwSQL = LkPrm.SwSQL,
                        UserCounter = LkPrm.UserC,
                        Prt_Company = LkPrm.Prt_Company
                    };

                    // Only IsSucces, ErrorMessage and FilePathToDownload of the result are read
                    // below.
                    PrtNosafWS.CreateFileResult res = repSrc.GetPrt_Nosaf_File(prm);

                    if (!res.IsSucces)
                        return (new UploadResult() { IsErrorOccurred = true, Message = res.ErrorMessage, ErrorsFolderName = filePath });

                    filePath = filePath + "\\f_Nosaf.txt";



                    using (System.Net.WebClient client = new System.Net.WebClient())
                        client.DownloadFile(res.FilePathToDownload, filePath);


                    return (new UploadResult() { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath });
                }
                catch (Exception ex)
                {
                    string LineBreak = "<br>";
                    throw new CustomException(" Err in Uploader.DownloadNosafFile" + LineBreak + " Company:"
                       + LkPrm.Company + LineBreak + " Lk:" + LkPrm.LkC + LineBreak, ex);
                }
            }
            catch (CustomException)
            {
                // The CustomException's message is not used; the result reports the fixed text
                // "Upload Error".
                return (new UploadResult() { IsErrorOccurred = true, Message = "Upload Error" , ErrorsFolderName = filePath });
            }
        }
    }
}
