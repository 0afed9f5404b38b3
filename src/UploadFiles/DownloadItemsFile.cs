/*
 * Downloads an items file in one of four structures and saves it under a name that depends on the
 * structure. The structure is chosen in the constructor but overridden for one Lk. Struct1 builds
 * a dated name with a counter from the XML config and saves the advanced counter before the
 * service call; the other structures use fixed names and set prmItems.structure. Every request
 * carries NumDaysLastUpdate and PrtNmLength, and the file at the returned address is fetched into
 * the target folder. The outer error result includes the wrapped message.
 */
using System;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles
{
    public class DownloadItemsFile : Uploader
    {
        ItemsWS.BaseParams prm;
        /// <summary>
        /// The selected structure decides the file name, the extension and whether a counter is
        /// used.
        /// </summary>
        ItemsWS.FileStruct FileStruct;
        
        int NumDaysLastUpdate;
        int PrtNmLength;
        config configPrm;
        string DownloadFileNm;

      

        /// <summary>
        /// This overload always starts with Struct1.
        /// </summary>
        public DownloadItemsFile(LkParam prm, string _folderName, int _interval, int _NumDaysLastUpdate, int _PrtNmLength)
            : base(prm, _folderName, _interval)
        {
            // The config is read once here; the Struct1 path updates this copy and writes it back
            // on each call.
            configPrm = config.LoadFromXML(LkPrm);
            NumDaysLastUpdate = _NumDaysLastUpdate;
            PrtNmLength = _PrtNmLength;
            actionType = TransferType.DownLoad;
            FileStruct = ItemsWS.FileStruct.Struct1;
        }

        public DownloadItemsFile(LkParam prm, string _folderName, int _interval, int _NumDaysLastUpdate, int _PrtNmLength, ItemsWS.FileStruct _FileStruct)
            : base(prm, _folderName, _interval)
        {
            configPrm = config.LoadFromXML(LkPrm);
            NumDaysLastUpdate = _NumDaysLastUpdate;
            PrtNmLength = _PrtNmLength;
            actionType = TransferType.DownLoad;
            FileStruct = _FileStruct;
        }

        public override UploadResult TransferFile(string filePath)
        {
            try
            {
            try
            {
                ItemsWS.Items_Service ws = new ItemsWS.Items_Service();
                ws.Timeout = 250000;
                prm = new ItemsWS.BaseParams()
                {
                    Company = LkPrm.Company,
                    Lk = LkPrm.LkC,
                    SwSQL = LkPrm.SwSQL,
                    UserCounter = LkPrm.UserC,
                    Prt_Company = LkPrm.Prt_Company
                };

                ItemsWS.ItemsPrm prmItems = new ItemsWS.ItemsPrm();

                //structure 4 to 2738
                if (LkPrm.LkC == 2738)
                    FileStruct = ItemsWS.FileStruct.Struct4;

                // Because FileStruct is a field, the switch to Struct4 for Lk 2738 also holds for
                // this instance's later calls.
                switch (FileStruct)
                {
                    case ItemsWS.FileStruct.Struct2:
                        DownloadFileNm = "t_items.txt";
                        filePath = filePath + "\\" + DownloadFileNm;
                        prm.FilePath = DownloadFileNm;
                        prmItems.structure = ItemsWS.FileStruct.Struct2;
                        break;
                    case ItemsWS.FileStruct.Struct1:
                        string Numbering = configPrm.ItemsFileNumbering;
                        int iNumbering;
                        if (!int.TryParse(Numbering, out iNumbering))
                            Numbering = "1";

                        string Date = DateTime.Now.ToString("ddMMyyyy");
                        // For example, Lk 45 and counter 7 give DPrtfile0045, then the date as
                        // ddMMyyyy, then 07; both the local file and the server name end in .CSV.
                        DownloadFileNm = "DPrtfile" + prm.Lk.ToString().PadLeft(4, '0') + Date + Numbering.PadLeft(2, '0');
                        // The counter is saved as the used value plus one before the service is
                        // called, so a later failure still uses up that number.
                        configPrm.ItemsFileNumbering = (Convert.ToInt64(Numbering) + 1).ToString();
                        config.SaveToXML(configPrm, LkPrm);
                        filePath = filePath + "\\" + DownloadFileNm + ".CSV";

                        prm.FilePath = DownloadFileNm + ".CSV";
                        break;
                    case ItemsWS.FileStruct.Struct4:
                        // Struct4, Struct3 and Struct2 use fixed names, so repeated runs target
                        // the same local path.
                        DownloadFileNm = "Prtfile.txt";
                        prmItems.structure = ItemsWS.FileStruct.Struct4;
                        filePath = filePath + "\\" + DownloadFileNm;
                        prm.FilePath = DownloadFileNm;
                        break;
                    case ItemsWS.FileStruct.Struct3:
                        DownloadFileNm = "sg_items.txt";
                        filePath = filePath + "\\" + DownloadFileNm;
                        prm.FilePath = DownloadFileNm;
                        prmItems.structure = ItemsWS.FileStruct.Struct3;
                        break;
                }

                // These two values are sent whichever structure is in use.
                prmItems.NumDaysLastUpdate = NumDaysLastUpdate;
                prmItems.PrtNmLength = PrtNmLength;

                ItemsWS.CreateFileResult r = ws.GetItems_File(prm, prmItems);

                if (!r.IsSucces)
                    return new UploadResult()
                    {
                        IsErrorOccurred = true,
                        Message = r.ErrorMessage,
                        ErrorsFolderName = filePath,
                    };

               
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
                throw new CustomException(" Err in Uploader.DownloadItemsFile" + LineBreak + " Company:" + LkPrm.Company + LineBreak +
                     " Lk:" + LkPrm.LkC + LineBreak, ex);
            }
            }
            catch (CustomException ex)
            {
                // The message is "Upload Error", a newline, then the CustomException text with its
                // <br> separators.
                return new UploadResult()
                {
                    IsErrorOccurred = true,
                    Message = "Upload Error \n"+ex.Message,
                    ErrorsFolderName = filePath,

                };
            }
        }
    }
}
