/*
 * Fetches a sales file from the Sales_Service web service for the company and Lk in LkPrm and
 * saves it as m_slsrpt.txt in the folder given to TransferFile. The service only prepares the file
 * and reports its location, and WebClient then downloads it. A refusal or any thrown failure comes
 * back as an UploadResult with IsErrorOccurred set.
 */
using System;
using Uploader.Sales_ServiceWS;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.Catalog
{
    public class DownloadSalesFile : Uploader
    {

        private global::Uploader.Sales_ServiceWS.BaseParams prm;

        public DownloadSalesFile(LkParam prm, string _folderName, int _interval) :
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
                    Sales_Service repSrc = new Sales_Service();

                    // 150000 lies between the 20000 of several sibling downloads and the 200000 of
                    // the balances download.
                    repSrc.Timeout = 150000;

                    prm = new Sales_ServiceWS.BaseParams()
                    {
                        Company = LkPrm.Company,
                        Lk = LkPrm.LkC,
                        SwSQL = LkPrm.SwSQL,
                        UserCounter = LkPrm.UserC,
                        Prt_Company = LkPrm.Prt_Company
                    };

                    Sales_ServiceWS.CreateFileResult res = repSrc.GetSales_File(prm);

                    if (!res.IsSucces)
                        return (new UploadResult() { IsErrorOccurred = true, Message = res.ErrorMessage, ErrorsFolderName = filePath });

                    // On the earlier refusal path ErrorsFolderName still holds only the folder;
                    // from here on it holds C:\out\m_slsrpt.txt for folder C:\out.
                    filePath = filePath + "\\m_slsrpt.txt";



                    using (System.Net.WebClient client = new System.Net.WebClient())
                        client.DownloadFile(res.FilePathToDownload, filePath);

                    return (new UploadResult() { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath });
                }
                catch (Exception ex)
                {
                    string LineBreak = "<br>";
                    throw new CustomException(" Err in Uploader.DownloadSalesFile" + LineBreak + " Company:"
                       + LkPrm.Company + LineBreak + " Lk:" + LkPrm.LkC + LineBreak, ex);
                }
            }
            catch (CustomException)
            {
                // Drops the CustomException's text, unlike the GroupDep, GroupItems and
                // PairingStores downloads, which append it.
                return (new UploadResult() { IsErrorOccurred = true, Message = "Upload Error" , ErrorsFolderName = filePath });
            }
        }

    }
}
