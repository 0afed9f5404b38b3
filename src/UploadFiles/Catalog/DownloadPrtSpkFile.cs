/*
 * Downloads a Prt_Spk file for the company and Lk in LkPrm and saves it as t_PrtSpk.txt in the
 * given folder, sending along a day count fixed when the object is built. The service call takes
 * two arguments: the shared base parameters and an ItemsPrm carrying that count. The rest follows
 * the same call, check and download sequence, with failures returned as an UploadResult.
 */
using System;
using Uploader.Prt_SpkWS;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles.Catalog
{
    /// <summary>
    /// Internal to its assembly, as no access modifier is given.
    /// </summary>
    class DownloadPrtSpkFile : Uploader
    {
        /// <summary>
        /// Set once in the constructor and sent unchanged on every TransferFile call; the service
        /// decides what it means.
        /// </summary>
        private int NumDaysLastUpdate;

        private global::Uploader.Prt_SpkWS.BaseParams prm;

        public DownloadPrtSpkFile(LkParam prm, string _folderName, int _interval, int _NumDaysLastUpdate) :
            base(prm, _folderName, _interval)
        {
            actionType = TransferType.DownLoad;
            NumDaysLastUpdate = _NumDaysLastUpdate;
        }

        public override UploadResult TransferFile(string filePath)
        {
            try
            {
                try
                {
                    Prt_Spk_Service repSrc = new Prt_Spk_Service();

                    repSrc.Timeout = 200000;

                    prm = new Prt_SpkWS.BaseParams()
                    {
                        Company = LkPrm.Company,
                        Lk = LkPrm.LkC,
                        SwSQL = LkPrm.SwSQL,
                        UserCounter = LkPrm.UserC,
                        Prt_Company = LkPrm.Prt_Company
                    };

                    // A new ItemsPrm is made on each call, and only NumDaysLastUpdate is set on
                    // it.
                    Prt_SpkWS.ItemsPrm ItemsPrm = new Prt_SpkWS.ItemsPrm();

                    ItemsPrm.NumDaysLastUpdate = NumDaysLastUpdate;

                    Prt_SpkWS.CreateFileResult res = repSrc.GetPrt_PrtSpk_File(prm, ItemsPrm);

                    if (!res.IsSucces)
                        return (new UploadResult() { IsErrorOccurred = true, Message = res.ErrorMessage, ErrorsFolderName = filePath });

                    // For folder C:\out this yields C:\out\t_PrtSpk.txt.
                    filePath = filePath + "\\t_PrtSpk.txt";


                    using (System.Net.WebClient client = new System.Net.WebClient())
                        client.DownloadFile(res.FilePathToDownload, filePath);

                    return (new UploadResult() { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath });
                }
                catch (Exception ex)
                {
                    string LineBreak = "<br>";
                    throw new CustomException(" Err in Uploader.DownloadPresenceHoursFile" + LineBreak + " Company:"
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
