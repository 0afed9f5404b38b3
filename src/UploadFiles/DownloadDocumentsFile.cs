/*
 * Downloads a document export of a numbered type under a file name built from the type, the Lk,
 * the date and a per-type counter kept in the XML config. The counter is read, advanced and saved
 * back before the service builds the file. The file is then fetched into the folder with a .data
 * extension, while the server side gets the same name with .txt. After a successful download,
 * SetExpInvoice is called with r.MaxC, and a false return makes the whole call an error.
 */
using System;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles
{
    public class DownloadDocumentsFile : Uploader
    {
        DocumentsFileWS.BaseParams prm;
        config configPrm;
        string DocType;
        string DownloadFileNm;

        public DownloadDocumentsFile(LkParam prm, string _folderName, int _interval, int iDocType)
            : base(prm, _folderName, _interval)
        {
            configPrm = config.LoadFromXML(LkPrm);
            // The type is kept as a string so it can be matched against the switch labels below.
            DocType = iDocType.ToString();
            actionType = TransferType.DownLoad;
        }
        public override UploadResult TransferFile(string filePath)
        {
            try
            {
            try
            {
                DocumentsFileWS.Receipt_Document_Service ws = new DocumentsFileWS.Receipt_Document_Service();
                ws.Timeout = 100000;
                prm = new DocumentsFileWS.BaseParams()
                {
                    Company = LkPrm.Company,
                    Lk = LkPrm.LkC,
                    SwSQL = LkPrm.SwSQL,
                    UserCounter = LkPrm.UserC,
                    Prt_Company = LkPrm.Prt_Company
                };

                string Numbering = "";

                // Only 270, 271, 670, 671 and 651 have counters. Any other type leaves Numbering
                // empty, which the TryParse below turns into 1, and the later switch stores
                // nothing for it.
                switch (DocType)
                {
                    case "270":
                        Numbering = configPrm.File270Numbering;
                        break;
                    case "271":
                        Numbering = configPrm.File271Numbering;
                        break;
                    case "670":
                        Numbering = configPrm.File670Numbering;
                        break;
                    case "671":
                        Numbering = configPrm.File671Numbering;
                        break;
                    case "651":
                        Numbering = configPrm.File651Numbering;
                        break;
                }

                int iNumbering;
                // A missing or non-numeric counter falls back to 1.
                if (!int.TryParse(Numbering, out iNumbering))
                    Numbering = "1";

                string Date = DateTime.Now.ToString("ddMMyyyy");
                // For example, type 270, Lk 12 and counter 3 give 270, then 0012, then the date as
                // ddMMyyyy, then 03, all joined with no separators. PadLeft never truncates, so an
                // Lk above 9999 or a counter above 99 makes the name longer.
                DownloadFileNm = DocType + prm.Lk.ToString().PadLeft(4, '0') + Date + Numbering.PadLeft(2, '0');

                switch (DocType)
                {
                    case "270":
                        // The stored value is the number just used plus one, so counter 3 is saved
                        // as 4; Convert.ToInt64 cannot fail here because Numbering has already
                        // parsed as an int.
                        configPrm.File270Numbering = (Convert.ToInt64(Numbering) + 1).ToString();
                        break;
                    case "271":
                        configPrm.File271Numbering = (Convert.ToInt64(Numbering) + 1).ToString();
                        break;
                    case "670":
                        configPrm.File670Numbering = (Convert.ToInt64(Numbering) + 1).ToString();
                        break;
                    case "671":
                        configPrm.File671Numbering = (Convert.ToInt64(Numbering) + 1).ToString();
                        break;
                    case "651":
                        configPrm.File651Numbering = (Convert.ToInt64(Numbering) + 1).ToString();
                        break;
                }

                // The advanced counter is written before the service call, so it stays advanced
                // even if the call or the download fails afterwards.
                config.SaveToXML(configPrm, LkPrm);
                filePath = filePath + "\\" + DownloadFileNm + ".data";
            

                prm.FilePath = DownloadFileNm + ".txt";

                DocumentsFileWS.CreateFileResult r = ws.GetReceipt_Document_File(DocType,prm, null);

                if (!r.IsSucces)
                    return new UploadResult()
                    {
                        IsErrorOccurred = true,
                        Message = r.ErrorMessage,
                        ErrorsFolderName = filePath,
                    };

               
                using (System.Net.WebClient wclient = new System.Net.WebClient())
                    wclient.DownloadFile(r.FilePathToDownload, filePath);

                // This call runs only after the download succeeds, and passes r.MaxC back to the
                // server. Records that it fails to flag give an error, as they come again.
                bool success =ws.SetExpInvoice(DocType,prm,r.MaxC);
                if (!success)
                    return new UploadResult() { IsErrorOccurred = true, Message = "Upload Error", ErrorsFolderName = filePath };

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
                throw new CustomException(" Err in Uploader.DownloadDocumentsFile" + LineBreak + " Company:" + LkPrm.Company + LineBreak +
                     " Lk:" + LkPrm.LkC + LineBreak, ex);
            }
            }
            catch (CustomException)
            {
                // All exceptions, including ones from SaveToXML or SetExpInvoice, end here with
                // the generic text, and filePath may already include the .data name.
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
