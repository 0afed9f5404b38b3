/*
 * Fetches a PairingStores file from its web service for the company and Lk in LkPrm and saves it
 * as PrtStore.txt in the given folder. A service refusal returns the service's ErrorMessage. A
 * thrown failure is wrapped, caught by the outer handler and reported with the wrapped exception's
 * Message appended.
 */
using System;
using Uploader.PairingStoresWS;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.Catalog
{
    /// <summary>
    /// Has no access modifier, so the class is internal to its assembly.
    /// </summary>
    class DownloadPairingStores : Uploader
    {

        private global::Uploader.PairingStoresWS.BaseParams prm;

        public DownloadPairingStores(LkParam prm, string _folderName, int _interval) :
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
                    PairingStores_Service repSrc = new PairingStores_Service();

                    // Set above the 20000 that several sibling downloads use and below the 200000
                    // of the balances download.
                    repSrc.Timeout = 100000;


                    prm = new global::Uploader.PairingStoresWS.BaseParams() { Company = LkPrm.Company, Lk = LkPrm.LkC, SwSQL = LkPrm.SwSQL, UserCounter = LkPrm.UserC, Prt_Company = LkPrm.Prt_Company };

                    CreateFileResult res = repSrc.PairingStores_File(prm);

                    if (!res.IsSucces)
                        return (new UploadResult() { IsErrorOccurred = true, Message = res.ErrorMessage, ErrorsFolderName = filePath });

                    // With folder C:\out the file lands at C:\out\PrtStore.txt.
                    filePath = filePath + "\\PrtStore.txt";



                    using (System.Net.WebClient client = new System.Net.WebClient())
                        client.DownloadFile(res.FilePathToDownload, filePath);

                    return (new UploadResult() { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath });
                }
                catch (Exception ex)
                {
                    string LineBreak = "<br>";
                    throw new CustomException(" Err in Uploader.DownloadPairingStores" + LineBreak + " Company:"
                       + LkPrm.Company + LineBreak + " Lk:" + LkPrm.LkC + LineBreak, ex);
                }
            }
            catch (CustomException ex)
            {
                // Keeps the CustomException's text after the fixed label.
                return (new UploadResult() { IsErrorOccurred = true, Message = "Upload Error " + ex.Message, ErrorsFolderName = filePath });
            }
        }
    }
}
