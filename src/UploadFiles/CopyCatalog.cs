/*
 * Has a service copy a catalog on the server side. It passes the company details from LkPrm
 * together with copy settings read once from the XML config in the constructor: FromCompany, the
 * From and To sale and buy Mhr values, ToIdx and ToEmail. Nothing is downloaded or written
 * locally, so filePath appears only in the outer catch's result. A refusal returns the service's
 * error text, and any exception a generic error result.
 */
using System;
using Uploader.BLL.Models;

namespace Uploader.BLL.UploadFiles
{
    internal class CopyCatalog : Uploader
    {
        CopyCatalogWS.BaseParams prm;
        config configPrm;

        public CopyCatalog(LkParam prm, string _folderName, int _interval)
            : base(prm, _folderName, _interval)
        {
            // The config is loaded once per instance, so later edits to the XML are not seen by
            // this object's calls to TransferFile.
            configPrm = config.LoadFromXML(LkPrm);
        }

        public override UploadResult TransferFile(string filePath)
        {
            try
            {
            try
            {
                CopyCatalogWS.CopyCatalog_Service ws = new CopyCatalogWS.CopyCatalog_Service();
                ws.Timeout = 200000;
                prm = new CopyCatalogWS.BaseParams()
                {
                    Company = LkPrm.Company,
                    Lk = LkPrm.LkC,
                    SwSQL = LkPrm.SwSQL,
                    UserCounter = LkPrm.UserC,
                    Prt_Company = LkPrm.Prt_Company
                };

                CopyCatalogWS.CopyCatalogPrm prmCopy = new CopyCatalogWS.CopyCatalogPrm();
                prmCopy.FromCompany = configPrm.clsCopyCatalogPrm.FromCompany;
                prmCopy.FromSaleMhr = configPrm.clsCopyCatalogPrm.FromSaleMhr;
                prmCopy.ToSaleMhr = configPrm.clsCopyCatalogPrm.ToSaleMhr;
                prmCopy.FromBuyMhr = configPrm.clsCopyCatalogPrm.FromBuyMhr;
                prmCopy.ToBuyMhr = configPrm.clsCopyCatalogPrm.ToBuyMhr;
                prmCopy.ToIdx = configPrm.clsCopyCatalogPrm.ToIdx;
                prmCopy.ToEmail = configPrm.clsCopyCatalogPrm.ToEmail;

                // This call returns a BaseResult rather than a file result, so success is reported
                // as Message OK with no ErrorsFolderName.
                CopyCatalogWS.BaseResult r = ws.CopyCatalog(prm, prmCopy);
                if (!r.IsSucces)
                    return new UploadResult()
                    {
                        IsErrorOccurred = true,
                        Message = r.ErrorMessage,
                    };

                return new UploadResult()
                {
                    IsErrorOccurred = false,
                    Message = "OK",
                };
            }
            catch (Exception ex)
            {
                string LineBreak = "<br>";
                throw new CustomException(" Err in Uploader.CopyCatalog" + LineBreak + " Company:" + LkPrm.Company + LineBreak +
                     " Lk:" + LkPrm.LkC + LineBreak, ex);
            }
            }
            catch (CustomException)
            {
                // Unlike the results above, this one sets ErrorsFolderName, here to filePath
                // exactly as it was passed in.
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
