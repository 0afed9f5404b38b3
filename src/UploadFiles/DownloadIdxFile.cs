/*
 * Downloads a customer or supplier index file from an index web service into a local folder.
 * TypeIdx and FileStruct choose both the request and the local file name. One constructor defaults
 * FileStruct to Struct1. TransferFile builds the service parameters and has the service create the
 * file, then downloads it from the returned address. Every exception is wrapped in CustomException
 * and caught again, so callers receive an error result instead of an exception.
 */
using System;
using System.Net;
using Uploader.BLL.Models;


namespace Uploader.BLL.UploadFiles
{
    public class DownloadIdxFile : Uploader
    {
        /// <summary>
        /// Customer is 1 and Supplier follows as 2.
        /// </summary>
        public enum IdxType { Customer = 1, Supplier }

        IdxWS.BaseParams prm;
        /// <summary>
        /// Sent to the service and also used to pick the local file name.
        /// </summary>
        IdxWS.FileStruct _FileStruct;

        public IdxWS.FileStruct FileStruct
        {
            get { return _FileStruct; }
            set { _FileStruct = value; }
        }

        IdxType _TypeIdx;
        public IdxType TypeIdx
        {
            get { return _TypeIdx; }
            set { _TypeIdx = value; }
        }

        /// <summary>
        /// Overwritten on each TransferFile call with the name actually used.
        /// </summary>
        string _DownloadFileNm;
        public string DownloadFileNm
        {
            get { return _DownloadFileNm; }
            set { _DownloadFileNm = value; }
        }

        public DownloadIdxFile(LkParam prm, string _folderName, int _interval, IdxType iTypeIdx)
                : base(prm, _folderName, _interval)
        {
            TypeIdx = iTypeIdx;
            FileStruct = IdxWS.FileStruct.Struct1;
            actionType = TransferType.DownLoad;
        }

        public DownloadIdxFile(LkParam prm, string _folderName, int _interval, IdxType iTypeIdx, IdxWS.FileStruct _FileStruct)
            : base(prm, _folderName, _interval)
        {
            TypeIdx = iTypeIdx;
            FileStruct = _FileStruct;
            actionType = TransferType.DownLoad;
        }

        public override UploadResult TransferFile(string filePath)
        {
            try
            {
                #region prepere
                try
                {
                    #region AZ
                    IdxWS.Idx_Service ws = new IdxWS.Idx_Service();
            ws.Timeout = 200000;
            prm = new IdxWS.BaseParams
            {
                Company = LkPrm.Company,
                Lk = LkPrm.LkC,
                SwSQL = LkPrm.SwSQL,
                UserCounter = LkPrm.UserC,
                Prt_Company = LkPrm.Prt_Company
            };

            IdxWS.IdxPrm Gprm = new IdxWS.IdxPrm();
            Gprm.structure = FileStruct;

            // A TypeIdx outside these two cases leaves DownloadFileNm as it was and Gprm.IdxType
            // unset.
            switch (TypeIdx)
            {
                case IdxType.Customer:
                    DownloadFileNm = "customers.csv";
                    Gprm.IdxType = IdxWS.eIdxType.Customers;
                    break;
                case IdxType.Supplier:
                    DownloadFileNm = "suppliers.csv";
                    Gprm.IdxType = IdxWS.eIdxType.Suppliers;
                    break;
            }
            // Struct2 overrides the name for both index types, so customers and suppliers both
            // land in "t_vendors.txt".
            if (FileStruct == IdxWS.FileStruct.Struct2) DownloadFileNm = "t_vendors.txt";
            // filePath is treated as a folder, and error results report the full file path from
            // here on.
            filePath += @"\" + DownloadFileNm;

            IdxWS.CreateFileResult url = ws.GetIdx_File(prm, Gprm);
            // On failure nothing is downloaded and the service's message is returned.
            if (!url.IsSucces) return new UploadResult { IsErrorOccurred = true, Message = url.ErrorMessage, ErrorsFolderName = filePath };

            using (WebClient webclient = new WebClient())
                webclient.DownloadFile(url.FilePathToDownload, filePath);

            return new UploadResult { IsErrorOccurred = false, Message = "OK", ErrorsFolderName = filePath };
            #endregion
        }
                catch (Exception ex)
                {
                    string brk = "<br>";
                    throw new CustomException(" Err in Uploader.DownloadIdxFile" + brk
                                                  + " Company:" + LkPrm.Company + brk
                                                  + " Lk:" + LkPrm.LkC + brk
                                                     , ex
                                              );
                }
                #endregion
            }
            catch (CustomException cex)
            {
                // Every failure arrives here as CustomException, so the detailed message is
                // replaced by "Upload Error".
                return new UploadResult { IsErrorOccurred = true, Message = "Upload Error", ErrorsFolderName = filePath };
            }

        }

    }
}
