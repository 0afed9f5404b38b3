/*
 * Downloads an order export file for one document type from a web service into a local folder,
 * then asks the service to flag the exported records. The constructor loads per-account settings
 * that hold a running file counter for each of three document types. Each TransferFile call builds
 * a file name from the account number, the current date and that counter, and saves the counter
 * plus one. It then has the service create the file, downloads it from the address returned and
 * flags records up to the returned MaxC. Every exception is wrapped in CustomException and turned
 * into an error result by the outer handler.
 */
using System;
using System.Net;
using System.IO;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles
{
    public class DownLoadOrderFiles : Uploader
    {
        #region params
        /// <summary>
        /// Expected to be "616", "216" or "416". Any other value leaves FileNumbering empty, so it
        /// becomes "1" and no counter is advanced.
        /// </summary>
        string DocType;
        string DownloadFileNm;

        config configPrm;
        OrderWS.BaseParams prm;
        #endregion

        public DownLoadOrderFiles(LkParam prm, string _folderName, int _interval, string iDocType)
                : base(prm, _folderName, _interval)
        {
            configPrm = config.LoadFromXML(LkPrm);
            DocType = iDocType;
            actionType = TransferType.DownLoad;
        }

        public override UploadResult TransferFile(string filePath)
        {
            try
            {
                #region prepare File
                try
                {
                    OrderWS.Order_Service ws = new OrderWS.Order_Service();
                    ws.Timeout = 200000;

                    prm = new OrderWS.BaseParams
                    {
                        Company = LkPrm.Company,
                        Lk = LkPrm.LkC,
                        SwSQL = LkPrm.SwSQL,
                        UserCounter = LkPrm.UserC,
                        Prt_Company = LkPrm.Prt_Company
                    };

                    #region FileName 
                    int iFileNumber;
                    string FileNumbering = "";
                    switch (DocType)
                    {
                        case "616":
                            FileNumbering = configPrm.OrderFileNumbering;
                            break;
                        case "216":
                            FileNumbering = configPrm.PurchaseOrderFileNumbering;
                            break;
                        case "416":
                            FileNumbering = configPrm.InternalOrderFileNumbering;
                            break;
                    }
                    // A stored counter of "7" is kept as is; an empty or non-numeric value falls
                    // back to "1".
                    if (!(int.TryParse(FileNumbering, out iFileNumber))) FileNumbering = "1";

                    string Date = DateTime.Now.ToString("ddMMyyyy");
                    // Lk 15 with counter 7 gives "0015", then the ddMMyyyy date, then "07".
                    // PadLeft never truncates, so a counter of 100 adds three digits.
                    DownloadFileNm = (prm.Lk.ToString().PadLeft(4, '0') + Date + FileNumbering.PadLeft(2, '0'));
                    // This one Lk value always gets the fixed name "Orders", but its counter still
                    // advances below.
                    if (prm.Lk == 2738)
                        DownloadFileNm = "Orders";

                    switch (DocType)
                    {
                        case "616":
                            // FileNumbering already passed int.TryParse, so this conversion cannot
                            // fail.
                            configPrm.OrderFileNumbering = (Convert.ToInt64(FileNumbering) + 1).ToString();
                            break;
                        case "216":
                            configPrm.PurchaseOrderFileNumbering = (Convert.ToInt64(FileNumbering) + 1).ToString();
                            break;
                        case "416":
                            configPrm.InternalOrderFileNumbering = (Convert.ToInt64(FileNumbering) + 1).ToString();
                            break;
                    }

                    // The counter is saved before the service is called, so the next call uses the
                    // next number whatever this call's outcome.
                    config.SaveToXML(configPrm, LkPrm);
                    // filePath is treated as a folder. The local copy gets ".ORD" while the
                    // service is given the same base name with ".txt".
                    filePath += @"\" + DownloadFileNm + ".ORD";
                    prm.FilePath = DownloadFileNm + ".txt";
                    #endregion 



                    OrderWS.CreateFileResult url = ws.GetOrder_File(DocType, prm, null);
                    // On failure nothing is downloaded; the service's own message is passed back.
                    if (!url.IsSucces) return new UploadResult { IsErrorOccurred = true, Message = url.ErrorMessage, ErrorsFolderName = filePath };

                    using (WebClient webclient = new WebClient())
                        webclient.DownloadFile(url.FilePathToDownload, filePath);

                    // MaxC "0" or "null" means nothing was exported, so no records are flagged. Records
                    // that the server fails to flag give an error, as they come again in the next file.
                    if (url.MaxC != "0" && url.MaxC != "null")
                    {
                        bool ChangeExportedFlag = ws.SetExpInvoice(DocType, prm, url.MaxC);
                        if (!ChangeExportedFlag) return new UploadResult { IsErrorOccurred = true, Message = "Upload Error", ErrorsFolderName = filePath };
                    }

                    return new UploadResult { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath };
                }
                catch (Exception ex)
                {
                    // Parts of the message are separated by "<br>".
                    string brk = "<br>";
                    throw new CustomException(" Err in Uploader.DownLoadOrderFiles" + brk
                                                  + " Company:" + LkPrm.Company + brk
                                                  + " Lk:" + LkPrm.LkC + brk
                                                     , ex
                                              );
                }
                #endregion
            }
            catch (CustomException cex)
            {
                // The inner handler converts every exception into CustomException, so all failures
                // end here with a generic message. The message of the wrapped exception is not
                // passed on.
                return new UploadResult { IsErrorOccurred = true, Message = "Upload Error", ErrorsFolderName = filePath };
            }

        }

    }
}
