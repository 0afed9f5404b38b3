/*
 * Downloads a stock balances file for the company and Lk in LkPrm: a service call prepares the
 * file and returns its location, then WebClient saves it into the given folder as m_invrpt.txt.
 * Service refusals and thrown failures both come back as an UploadResult with IsErrorOccurred set
 * rather than as exceptions.
 */
using System;
using Uploader.StockBalances_ServiceWS;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.Catalog
{
    public class DownloadBalanceFile : Uploader
    {

        private global::Uploader.StockBalances_ServiceWS.BaseParams prm;

        /// <summary>
        /// The prm parameter is the LkParam passed to the base constructor; the prm field stays
        /// null until TransferFile fills it.
        /// </summary>
        public DownloadBalanceFile(LkParam prm, string _folderName, int _interval) : 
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
                    StockBalances_Service repSrc = new StockBalances_Service();

                    repSrc.Timeout = 200000;


                    prm = new BaseParams() { Company = LkPrm.Company, Lk = LkPrm.LkC, SwSQL = LkPrm.SwSQL, UserCounter = LkPrm.UserC, Prt_Company = LkPrm.Prt_Company };

                    CreateFileResult res = repSrc.GetStockBalances_File(prm);

                    if (!res.IsSucces)
                        return (new UploadResult() { IsErrorOccurred = true, Message = res.ErrorMessage, ErrorsFolderName = filePath });

                    // For folder C:\out this gives C:\out\m_invrpt.txt; on the earlier error
                    // return ErrorsFolderName still holds just the folder.
                    filePath = filePath + "\\m_invrpt.txt";



                    using (System.Net.WebClient client = new System.Net.WebClient())
                        client.DownloadFile(res.FilePathToDownload, filePath);

                    return (new UploadResult() { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath });
                }
                catch (Exception ex)
                {
                    string LineBreak = "<br>";
                    throw new CustomException(" Err in Uploader.DownloadBalanceFile" + LineBreak + " Company:"
                       + LkPrm.Company + LineBreak + " Lk:" + LkPrm.LkC + LineBreak, ex);
                }
            }
            catch (CustomException)
            {
                // The CustomException built above ends here, and its text is dropped in favour of
                // a fixed message.
                return (new UploadResult() { IsErrorOccurred = true, Message = "Upload Error", ErrorsFolderName = filePath });
            }
        }
    }
}
