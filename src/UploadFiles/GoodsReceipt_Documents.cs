/*
 * Reads goods-receipt files of H (header) and L (line) records and writes each header with its
 * lines as one document through the GoodsReceipts web service. TransferFile parses each header
 * into shared fields (SupplierID, StoreKod, DateDoc, Reference, DocType) and collects the lines in
 * a list. It calls writeDoc whenever a new header starts and once at the end. writeDoc reads those
 * same fields, so it must run before the next header overwrites them. Line and document problems
 * collect in errorsDocs and are appended to a log in an ErrorMessage folder beside the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Uploader.BLL.Models;
using System.Runtime.InteropServices;
using Uploader.GoodsReceiptWS;


namespace Uploader.BLL.UploadFiles
{
    public class GoodsReceipt_Documents : Uploader
    {
        /// <summary>
        /// Read once in the constructor and passed to every Write_GoodsReceipts call.
        /// </summary>
        private string LogIn_Kod, LogIn_Password;
        /// <summary>
        /// Header reference taken from the H line; it stays 0 when that column is not a number.
        /// </summary>
        private long Reference = 0;
        private string DocType;
        #region מאפייני מסמך
        
        private string SupplierID = "";
        private string DateDoc = "";
        private int StoreKod = 0;
        /// <summary>
        /// Collects the error text for the current file and is rebuilt at the start of each
        /// TransferFile.
        /// </summary>
        private StringBuilder errorsDocs = new StringBuilder();
        #endregion
        public GoodsReceipt_Documents(LkParam prm, string _folderName, int _interval)
            : base(prm, _folderName, _interval)
        {
           global::Uploader.Srvs_LinesBO.Srvs_LinesBO objBO = new global::Uploader.Srvs_LinesBO.Srvs_LinesBO();
           // The login comes from the service-line record named Write_GoodsReceipt for this
           // company and account.
           global::Uploader.Srvs_LinesBO.Srvs_Prm prmBO = objBO.GetSrvs_LinesByNm("Write_GoodsReceipt", prm.Company.ToString(), prm.LkC.ToString());
           LogIn_Kod = prmBO.LogIn_Kod.Trim();
           LogIn_Password = prmBO.LogIn_Password.Trim();
        }
        // Receipt Doc given alternateiD and quantity
        public override UploadResult TransferFile(string filePath)
        {
            string strFilepath = "";
            bool swHeader = false;
            bool swError = false;
            int BaseReference = 0;
            #region create log
            strFilepath = Path.GetDirectoryName(filePath);
            strFilepath = Path.Combine(strFilepath, "ErrorMessage");
            Utils.CheckDirectory(strFilepath);
            strFilepath = Path.Combine(strFilepath, Path.GetFileName(filePath) + ".txt");
            // Opened in append mode, so a file of the same name adds to the existing log instead
            // of replacing it.
            StreamWriter swLog = new StreamWriter(strFilepath, true);
            #endregion
            List<ClsItems> lstItems = new List<ClsItems>();            
            // swPrice becomes SetItemPriceByOrder, chkExistDoc makes writeDoc update an existing
            // document instead of adding one, and swAlternateID is copied onto each item as
            // WorkByAlternateID.
            bool swPrice, chkExistDoc, swAlternateID;
            errorsDocs = new StringBuilder();
            try
            {
                try
                {
                    // Only the text after the first dot of the file name is tested, so "a.b.csv" is
                    // not skipped, and a name with no dot throws and is reported as an upload error.
                    if (Path.GetFileName(filePath).Split('.')[1].ToLower() != "csv")
                    {
                        int MyType = 1;
                        // Accounts with LkC 1358 or 1 use layout 2: tab-separated, with the
                        // document type in column 4 and the reference in column 5. Every other
                        // account uses the default comma layout.
                        if((this.LkPrm.LkC == 1358)||(this.LkPrm.LkC == 1))
                        {
                            MyType = 2;
                        }
                        #region קליטת מסמך

                        int ReferenceIndx, DocTypeIndx, LineOrderIndx, LineDateIndx, LineRemarkIndx, OrderIndx;
                        swAlternateID = false;
                        chkExistDoc = false;
                        switch (MyType)
                        {
                            case (2):
                                // Layout 2 matches items by alternate ID, does not take prices
                                // from the order, and only updates documents that already exist.
                                ReferenceIndx = 5; DocTypeIndx = 4; LineOrderIndx = 3; LineDateIndx = 4; LineRemarkIndx = 5; OrderIndx = 0;
                                swAlternateID = true;
                                swPrice = false;
                                chkExistDoc = true;
                                break;
                            default:
                                // In the default layout an index of 0 means the column is not
                                // read. OrderIndx 3 makes each L line carry an order number in
                                // column 3, and prices follow that order.
                                ReferenceIndx = 4; DocTypeIndx = 0; LineOrderIndx = 0; LineDateIndx = 0; LineRemarkIndx = 0; OrderIndx = 3;
                                swPrice = true;
                                break;
                        }
                        using (StreamReader sr = new StreamReader(filePath))
                        {
                            string line;
                            string[] fields;
                            string LineOrder, LineDate, LineRemark;
                            while (!sr.EndOfStream) //read all file
                            {
                                line = sr.ReadLine();
                                if (MyType == 2)
                                {
                                    #region סוג קובץ
                                    fields = line.Split('\t');
                                }
                                else
                                {
                                    fields = line.Split(',');
                                }

                                #endregion  סוג קובץ
                                try
                                {
                                    // Any other leading field, an empty line included, is logged
                                    // and skipped without affecting the current document.
                                    if ((fields[0] != "H") && (fields[0] != "L"))
                                    {
                                        errorsDocs.Append("סוג שורה שגויה:" + "\n" + line + "\n\n");
                                        continue;
                                    }
                                    swHeader = false;
                                    switch (fields[0])
                                    {
                                        case "H":
                                            // The lines gathered so far belong to the previous
                                            // header, so they are written before its fields are
                                            // overwritten; a document that failed is dropped.
                                            if ((lstItems.Count > 0) && (!swError))
                                                writeDoc(lstItems, swPrice, chkExistDoc);
                                            lstItems = new List<ClsItems>();
                                            // Header columns are 1 for the supplier, 2 for the
                                            // store code and 3 for the date. The reference, and in
                                            // layout 2 the document type, come from the layout's
                                            // own columns.
                                            SupplierID = fields[1];
                                            if (!int.TryParse(fields[2], out StoreKod))
                                            {
                                                // The header's lines are dropped with it.
                                                errorsDocs.Append("מחסן שגוי:" + "\n" + line + "\n\n");
                                                swError = true;
                                                continue;
                                            }
                                            DateDoc = Utils.SetDate(fields[3], DateTime.Now.ToString("dd/MM/yyyy"));
                                            if (DocTypeIndx != 0)
                                            {
                                                DocType = fields[DocTypeIndx];
                                            }                                    
                                            Reference = 0;
                                            // A non-numeric reference leaves Reference at 0
                                            // instead of failing the header.
                                            long.TryParse(fields[ReferenceIndx], out Reference);
                                            swHeader = true;
                                            // A valid header clears the error state left by the
                                            // previous document.
                                            swError = false;
                                            break;
                                        case "L":
                                            // In the default layout, column 3 of an L line must be
                                            // an integer order number. A bad one marks the whole
                                            // document as failed, though the line is still added
                                            // with BaseReference 0.
                                            if (OrderIndx != 0)
                                            {
                                                if (!int.TryParse(fields[3], out BaseReference))
                                                {
                                                    errorsDocs.Append("נפילה בקליטת מסמך בגין שורה לא תקינה:" + "\n" + "מחסן:" + StoreKod + "תאריך:" + DateDoc + "לקוח:" + SupplierID + "אסמכתא:" + Reference + "\n\n" +
                                                                      "מספר הזמנה של שורה שגויה:" + "\n" + line + "\n\n");
                                                    swError = true;
                                                }
                                            }
                                            if (LineOrderIndx != 0) LineOrder = fields[LineOrderIndx];
                                            if (LineDateIndx != 0)
                                            {
                                                LineDate = fields[LineDateIndx];
                                                LineDate = Utils.SetDate(LineDate, DateTime.Now.ToString("dd/MM/yyyy"));
                                            }
                                            if (LineRemarkIndx != 0) LineRemark = fields[LineRemarkIndx];
                                            // Line columns are 1 for the alternate ID and 2 for
                                            // the quantity. In layout 2, BaseReference is always
                                            // 0.
                                            lstItems.Add(new ClsItems
                                            {
                                                AlternateID = fields[1],
                                                Quantity = Convert.ToDouble(fields[2]),
                                                BaseReference = BaseReference,
                                                WorkByAlternateID = swAlternateID
                                            });
                                            break;
                                    }

                                }
                                catch (Exception ex)
                                {
                                    // A line that throws fails the current document, for example
                                    // one too short for its columns or one with a non-numeric
                                    // quantity. The document stays failed until the next valid
                                    // header.
                                    swError = true;
                                    errorsDocs.Append("שורה שגויה:" + "\n" + line + "\n\n");
                                }
                            }
                        }
                        // The last document has no following H line, so it is written here after
                        // the loop, unless it failed.
                        if ((lstItems.Count > 0) && (!swError))
                        {
                            writeDoc(lstItems, swPrice, chkExistDoc);
                            lstItems = new List<ClsItems>();
                        }
                        // The file-name heading is written only when there are errors, but
                        // errorsDocs itself is always written.
                        if (!string.IsNullOrEmpty(errorsDocs.ToString())) swLog.WriteLine("\n\nנפילות בקובץ" + filePath);
                        swLog.WriteLine(errorsDocs);
                        swLog.Close();
                        #endregion
                    }
                    // A CSV file is skipped, and its log is closed.
                    else
                        swLog.Close();
                }
                catch (Exception ex)
                {
                    // The log is written best-effort here; a failure while writing it is ignored
                    // so the original exception is still reported.
                    try
                    {
                        if (!string.IsNullOrEmpty(errorsDocs.ToString())) swLog.WriteLine("\n\nנפילות בקובץ" + filePath);
                        swLog.WriteLine(errorsDocs);
                        swLog.Close();
                    }
                    catch (Exception ex1) { }
                    string strDiv = "<br>";
                    // The accumulated errorsDocs text is carried in the exception details.
                    throw new CustomException(" Err in Uploader.GoodsReceipt_Documents" + strDiv +
                                              " Company:" + LkPrm.Company + strDiv +
                                              " errorsDocs:" + errorsDocs.ToString() + strDiv +
                                              " Lk:" + LkPrm.LkC + strDiv,
                                             ex);
                }
            }
            catch (CustomException ex)
            {
                return new UploadResult { IsErrorOccurred = true, Message = "Upload Error " + ex.Message, ErrorsFolderName = filePath };
            }
            // Success means the file was read to its end; documents that failed appear only in the
            // log.
            return new UploadResult { IsErrorOccurred = false };
        }


        #region save doc
        /// <summary>
        /// Builds one document from the shared header fields and the given lines, then either adds
        /// it or, with chkExistDoc, updates the document found for Reference and DateDoc.
        /// Rejections are appended to errorsDocs rather than thrown. Exceptions from the service
        /// calls propagate to TransferFile.
        /// </summary>
        private void writeDoc(List<ClsItems> lstItems, bool SetItemPriceByOrder, bool chkExistDoc)
        {
            bool ok = false;
            long DocNumber, nReference;
            ClsGoodsReceipt clsDoc = new ClsGoodsReceipt();
            GoodsReceipts_Service ws = new GoodsReceipts_Service();
            clsDoc.Items = lstItems.ToArray();
            clsDoc.SupplierID = SupplierID;
            clsDoc.DateDoc = DateDoc;
            clsDoc.StoreID = StoreKod;
            clsDoc.SetItemPriceByOrder = SetItemPriceByOrder;
            // ApprovalDate is always today, in dd/MM/yyyy form.
            clsDoc.ApprovalDate = DateTime.Now.ToString("dd/MM/yyyy");
            if (chkExistDoc)
            {
                global::Uploader.DocumentsFileWS.BaseParams prm;
                global::Uploader.DocumentsFileWS.Receipt_Document_Service objws = new global::Uploader.DocumentsFileWS.Receipt_Document_Service();
                objws.Timeout = 100000;
                prm = new global::Uploader.DocumentsFileWS.BaseParams
                {
                    Company = this.LkPrm.Company,
                    Lk = this.LkPrm.LkC,
                    SwSQL = this.LkPrm.SwSQL,
                    UserCounter = this.LkPrm.UserC,
                    Prt_Company = this.LkPrm.Prt_Company
                };
                // The reply is read as two '^'-separated numbers, the existing document number and
                // then its reference; for example "512^9001" gives DocNumber 512 and nReference
                // 9001. A reply without '^' throws on the second index.
                string str = objws.chkExistDoc("270", Reference.ToString(), DateDoc.Trim(), prm);
                long.TryParse(str.Split('^')[0], out DocNumber);
                long.TryParse(str.Split('^')[1], out nReference);
                // A DocNumber of 0, or one that does not parse, means no match. The lines are not
                // written and the miss is only logged, with ok left true so it is not logged a
                // second time.
                if (DocNumber > 0)
                {
                    clsDoc.SetItemPriceByDoc = true;
                    clsDoc.DocNumber = DocNumber;
                    clsDoc.Reference = nReference;
                    clsDoc.Mode = global::Uploader.GoodsReceiptWS.DocMode.Update;
                    // ref lets the service hand back the document, including the ErrorMessage read
                    // below.
                    ok = ws.Write_GoodsReceipts(ref clsDoc, LogIn_Kod, LogIn_Password);
                }
                else
                {
                    ok = true;
                    errorsDocs.Append("מספר מסמך לא קיים במערכת:" + "\n" + "מחסן:" + StoreKod + "תאריך:" + DateDoc + "לקוח:" + SupplierID + "מסמך:" + Reference + "\n\n");
                }
            }
            else
            {
                // Without chkExistDoc the document is written with the header's Reference, and
                // Mode and DocNumber are not set.
                clsDoc.Reference = Reference;
                ok = ws.Write_GoodsReceipts(ref clsDoc, LogIn_Kod, LogIn_Password);
            }

            if (!ok)
            {
                errorsDocs.Append("נפילה בקליטת מסמך:" + "\n" + clsDoc.ErrorMessage + "\n" + "מחסן:" + StoreKod + "תאריך:" + DateDoc + "לקוח:" + SupplierID + "אסמכתא:" + Reference + "\n\n");
            }

        }
        private void releaseObject(object obj)//PDF
        {
            try
            {
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
            }
            finally
            {
                GC.Collect();
            }
        }
        #endregion
    }
}
