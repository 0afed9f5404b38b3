/*
 * Downloads a presence hours file for a date range given at construction. dateM and dateA are
 * passed to the service with the company details from LkPrm, and on success the returned file is
 * saved as PresenceHours.txt. Unlike the other download classes here, it creates the target folder
 * when missing, and returns an error result with the exception message if that fails. Other
 * exceptions end as a generic error result.
 */
using System;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles
{
    internal class DownloadPresenceHoursFile : Uploader
    {
        /// <summary>
        /// Both dates are fixed for the object's lifetime, so every call asks for the same range.
        /// </summary>
        DateTime dateM;
        DateTime dateA;

        PresenceHoursWS.BaseParams prm;

        public DownloadPresenceHoursFile(LkParam prm, string _folderName, int _interval, DateTime _dateM, DateTime _dateA)
            : base(prm, _folderName, _interval)
        {
            actionType = TransferType.DownLoad;

            dateM = _dateM;
            dateA = _dateA;
        }

        public override UploadResult TransferFile(string filePath)
        {
            try
            {
            try
            {
                PresenceHoursWS.PresenceHours_Service ws = new PresenceHoursWS.PresenceHours_Service();
                ws.Timeout = 200000;
                prm = new PresenceHoursWS.BaseParams()
                {
                    Company = LkPrm.Company,
                    Lk = LkPrm.LkC,
                    SwSQL = LkPrm.SwSQL,
                    UserCounter = LkPrm.UserC,
                    Prt_Company = LkPrm.Prt_Company
                };

                PresenceHoursWS.PresenceHoursPrm prmItems = new PresenceHoursWS.PresenceHoursPrm();
                prmItems.dateM = dateM;
                prmItems.dateA = dateA;

                PresenceHoursWS.CreateFileResult r = ws.GetPresenceHours_File(prm, prmItems);

                if (!r.IsSucces)
                    return new UploadResult()
                    {
                        IsErrorOccurred = true,
                        Message = r.ErrorMessage,
                        ErrorsFolderName = filePath,
                    };
                // The folder check runs only after the service succeeds, so a refused request
                // creates no folder.
                if (!System.IO.Directory.Exists(filePath))
                {
                    // This inner try keeps a folder failure away from the outer catches, so its
                    // message survives in the result.
                    try
                    {
                        System.IO.Directory.CreateDirectory(filePath);
                    }
                    catch (Exception ex)
                    {
                        return new UploadResult()
                        {
                            IsErrorOccurred = true,
                            Message = "The directory can't created exeption is=>" + ex.Message,
                            ErrorsFolderName = filePath,
                        };
                    }
                }

                filePath = filePath + "\\PresenceHours.txt";
                using (System.Net.WebClient wclient = new System.Net.WebClient())
                    wclient.DownloadFile(r.FilePathToDownload, filePath);

                return new UploadResult()
                {
                    IsErrorOccurred = false,
                    Message = "OK",
                    ErrorsFolderName = filePath,
                };
            }
            catch (Exception ex)
            {
                string LineBreak = "<br>";
                throw new CustomException(" Err in Uploader.DownloadPresenceHoursFile" + LineBreak + " Company:" + LkPrm.Company + LineBreak +
                     " Lk:" + LkPrm.LkC + LineBreak, ex);
            }
            }
            catch (CustomException)
            {
                // ErrorsFolderName here is the folder, or the full path to PresenceHours.txt when
                // the download itself failed.
                return new UploadResult()
                {
                    IsErrorOccurred = true,
                    Message = "Upload Error",
                    ErrorsFolderName = filePath,

                };
            }
        }
    }
}
