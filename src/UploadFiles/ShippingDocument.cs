/*
 * Turns a comma-separated sales file into delivery documents, one for each run of consecutive
 * lines that share a date and store. TransferFile parses each line into an item, a DataTable of
 * item IDs and running totals kept in fields. It calls writeDoc whenever the date or store changes
 * and once at the end. writeDoc looks up the registered document for the previous date and store
 * and skips it when quantity, line count and total already match. Otherwise it checks that all
 * items exist before writing. Errors collect in errorsDocs and then go to a log beside the file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Uploader.BLL.Models;
using Uploader.DeliveryDocumentWS;

namespace Uploader.BLL.UploadFiles
{
    public class ShippingDocument : Uploader
    {
        #region מאפייני מסמך
        /// <summary>
        /// Read in the constructor from the Write_DeliveryDocument service-line record and used for
        /// every write.
        /// </summary>
        private string LogIn_Kod, LogIn_Password;
        /// <summary>
        /// Date and store of the document being collected. writeDoc uses these rather than DateDoc
        /// and StoreKod, which already hold the line that started the next document.
        /// </summary>
        private int LastStoreKod = -1;        
        private string LastDateDoc = "-1";

        private string DateDoc = "";
        private int StoreKod = 0;

        /// <summary>
        /// Running sums for the current document; writeDoc compares them with the existing document
        /// and resets them.
        /// </summary>
        private double Total = 0;
        private double quantity = 0;
        private int Amountlines = 0;
        private bool SwExsistDoc = false;
        private StringBuilder errorsDocs = new StringBuilder();
        #endregion
        public ShippingDocument(LkParam prm, string _folderName, int _interval)
            : base(prm, _folderName,_interval)
        {
            global::Uploader.Srvs_LinesBO.Srvs_LinesBO objBO = new global::Uploader.Srvs_LinesBO.Srvs_LinesBO();
            global::Uploader.Srvs_LinesBO.Srvs_Prm prmBO = objBO.GetSrvs_LinesByNm("Write_DeliveryDocument", prm.Company.ToString(), prm.LkC.ToString());
            LogIn_Kod = prmBO.LogIn_Kod.Trim();
            LogIn_Password = prmBO.LogIn_Password.Trim();
        }
        public override UploadResult TransferFile(string filePath)
        {
            string strFilepath = "";
            #region create log
            strFilepath = Path.GetDirectoryName(filePath);
            strFilepath = Path.Combine(strFilepath, "ErrorMessage");
            Utils.CheckDirectory(strFilepath);
            strFilepath = Path.Combine(strFilepath, Path.GetFileName(filePath) + ".txt");
            StreamWriter swLog = new StreamWriter(strFilepath, true);
            #endregion
            List<ClsItems> lstItems = new List<ClsItems>();
            // Holds only the item IDs of the current document, for the item-existence check.
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            #region reset memebers
            // Every shared field is reset per file so nothing carries over from the previous file.
            LastStoreKod = -1;
            LastDateDoc = "-1";
            DateDoc = "";
            StoreKod = 0;
            Total = 0;
            quantity = 0;
            Amountlines = 0;
            SwExsistDoc = false;
            errorsDocs = new StringBuilder();
            #endregion reset memebers
            try
            {
                using (StreamReader sr = new StreamReader(filePath))
                {
                    string line;
                    string[] fields;
                    while (!sr.EndOfStream) //read all file
                    {
                        line = sr.ReadLine();
                        fields = line.Split(',');
                        try
                        {
                            // A line needs at least 23 fields, as column 22 is read.
                            if (fields.Length < 23)
                            {
                                errorsDocs.Append("שורה לא תקינה:" + "\n" + line + "\n\n");
                                continue;
                            }

                            if (!int.TryParse(fields[1], out StoreKod))
                            {
                                errorsDocs.Append("מחסן שגוי:" + "\n" + line + "\n\n");
                                continue;
                            }
                            // Line columns are 0 for the date, 1 for the store, 4 for the item ID,
                            // 20 for the quantity and 22 for the total sum.
                            DateDoc = Utils.SetDate(fields[0], DateTime.Now.ToString("dd/MM/yyyy"));
                            // The first valid line starts the first document.
                            if (LastDateDoc == "-1")
                            {
                                LastDateDoc = DateDoc;
                                LastStoreKod = StoreKod;
                            }
                            // A change of date or store closes the previous document. Grouping
                            // holds only while lines are consecutive, so a date and store that
                            // reappear later form a second document.
                            if ((LastDateDoc != DateDoc) || (LastStoreKod != StoreKod))
                            {
                                writeDoc(lstItems, dt);
                                dt.Clear();
                                lstItems = new List<ClsItems>();
                            }
                            double price = 0;
                            // Unit price is total over quantity, for example 30 / 12 = 2.5. A zero
                            // quantity leaves the price at 0.
                            if (Convert.ToDouble(fields[20]) != 0) price = Convert.ToDouble(fields[22]) / Convert.ToDouble(fields[20]);
                            lstItems.Add(new ClsItems
                            {
                                ID = Convert.ToInt64(fields[4]),
                                Quantity = Convert.ToDouble(fields[20]),
                                Price = price,
                                TotalSum = Convert.ToDouble(fields[22])
                            });

                            DataRow dr = dt.NewRow();
                            dr["ID"] = Convert.ToInt64(fields[4]);
                            dt.Rows.Add(dr);
                            // A line whose numbers do not convert throws before its item is added,
                            // so it is left out of the list and the totals and is only logged.
                            quantity = quantity + Convert.ToDouble(fields[20]);
                            Total = Total + Convert.ToDouble(fields[22]);
                            Amountlines = Amountlines + 1;
                        }
                        catch (Exception ex)
                        {
                            errorsDocs.Append("שורה שגויה: " + ex.Message + "\n" + line + "\n\n");
                        }
                    }
                }
                // The last document has no later change of date or store to close it, so it is
                // written here.
                if (lstItems.Count() > 0)
                {
                    writeDoc(lstItems, dt);
                    dt.Clear();
                    lstItems = new List<ClsItems>();
                }
                if (!string.IsNullOrEmpty(errorsDocs.ToString())) swLog.WriteLine("\n\nנפילות בקובץ" + filePath);
                swLog.WriteLine(errorsDocs);
                swLog.Close();
            }
            catch (Exception ex)
            {
                try
                {
                    if (!string.IsNullOrEmpty(errorsDocs.ToString())) swLog.WriteLine("\n\nנפילות בקובץ" + filePath);
                    swLog.WriteLine(errorsDocs);
                    swLog.Close();
                }
                catch (Exception ex1) { }
                // A failure opening or reading the file ends the whole file as an error carrying
                // that exception's message.
                return new UploadResult { IsErrorOccurred = true, Message = ex.Message };
            }
            return new UploadResult { IsErrorOccurred = false };
        }




        #region save doc
        /// <summary>
        /// Writes the document collected for LastDateDoc and LastStoreKod, then moves those on to
        /// the current DateDoc and StoreKod and zeroes the running sums. That bookkeeping runs even
        /// when writing fails. Every exception is caught and logged, so one bad document does not
        /// stop the file.
        /// </summary>
        private void writeDoc(List<ClsItems> lstItems,DataTable dt)
        {
            try
            {
                #region בדיקת קיום מסמך
                // Shipping Document
                global::Uploader.ShippingWS.BaseParams prm;
                prm = new global::Uploader.ShippingWS.BaseParams
                {
                    Company = LkPrm.Company,                    
                    Lk = LkPrm.LkC,
                    SwSQL = LkPrm.SwSQL,
                    UserCounter = LkPrm.UserC,
                    Prt_Company = LkPrm.Prt_Company
                };
                // The stored date is read with the current culture and reformatted to MM/dd/yyyy
                // for setShipping.
                string yrMonth = Convert.ToDateTime(LastDateDoc).ToString("MM/dd/yyyy");
                global::Uploader.ShippingWS.Shipping_Service objDoc = new global::Uploader.ShippingWS.Shipping_Service();
                global::Uploader.ShippingWS.Doc objlastDoc = objDoc.setShipping(yrMonth, LastStoreKod.ToString(), 670, prm);
                int Reference = 0;
                string mode = "ADD";
                global::Uploader.DeliveryDocumentWS.ClsDeliveryDocument ClsDoc = new global::Uploader.DeliveryDocumentWS.ClsDeliveryDocument();
                global::Uploader.DeliveryDocumentWS.DeliveryDocuments ws = new global::Uploader.DeliveryDocumentWS.DeliveryDocuments();
                ws.Timeout = 300000;
                SwExsistDoc = false;
                // A found document is updated rather than added; when no number is found, Mode is
                // not set here.
                if (objlastDoc.DocNumber > 0)
                {
                    SwExsistDoc = false;
                    ClsDoc.DocNumber = objlastDoc.DocNumber;
                    // It counts as already written when quantity and line count are equal and
                    // either its total or its total without VAT is within 0.1 of the summed
                    // TotalSum, for example 100.05 against 100.00.
                    if ((objlastDoc.quantity == quantity) &&
                        (objlastDoc.Amountlines == Amountlines) &&
                        ((Math.Abs(objlastDoc.Total - Total) < 0.1) || (Math.Abs((objlastDoc.TotalWithoutVat - Total)) < 0.1)))
                        SwExsistDoc = true;

                    ClsDoc.Mode = global::Uploader.DeliveryDocumentWS.DocMode.Update;
                }
                ClsDoc.Items = lstItems.ToArray();
                // The customer comes from the looked-up document, not from the file.
                ClsDoc.CustomerID = objlastDoc.CustomerID.ToString();
                ClsDoc.DateDoc = LastDateDoc;
                ClsDoc.StoreID = LastStoreKod;
                ClsDoc.PriceListID = 72;

                
                #endregion
                bool ok = true;
                if (!SwExsistDoc)//if document exist dont insert 
                {
                    #region check items exist
                    global::Uploader.ItemsWS.Items_Service objIt = new global::Uploader.ItemsWS.Items_Service();
                    global::Uploader.ItemsWS.BaseParams prmIt = new global::Uploader.ItemsWS.BaseParams
                    {
                        Company = LkPrm.Company,                        
                        Lk = LkPrm.LkC,
                        SwSQL = LkPrm.SwSQL,
                        UserCounter = LkPrm.UserC,
                        Prt_Company = LkPrm.Prt_Company
                    };

                    DataSet ds = new DataSet();
                    bool itemsExist = false;
                    try
                    {
                        // dt joins a DataSet only for this call and is removed again whether the
                        // check succeeds or throws, since a DataTable can belong to only one
                        // DataSet and dt is cleared and reused for the next document.
                        ds.Tables.Add(dt);
                        itemsExist = objIt.ChkItemsExist(prmIt, ds);
                        ds.Tables.Remove(dt);
                        // When any item is missing nothing is written and ok turns false, so the
                        // error is logged.
                        ok = false;
                        if (itemsExist)
                        {
                            ok = ws.Write_DeliveryDocument(ref ClsDoc, LogIn_Kod, LogIn_Password);
                        }
                    }
                    catch (Exception ex)
                    {
                        if(ds.Tables.Count > 0) ds.Tables.Remove(dt);
                        // The failure goes on to the catch below, which logs it.
                        throw;
                    }
                    
                    #endregion
                }
                // ok stays true when the document was skipped as already written.
                if (!ok)
                {
                    errorsDocs.Append("נפילה בקליטת מסמך:" + "\n" + ClsDoc.ErrorMessage +
                        "\n" + "מחסן:" + LastStoreKod + "תאריך:" + LastDateDoc + "\n\n");
                }
            }
            catch (Exception ex)
            {
                errorsDocs.Append("נפילה writeDoc() :" + "\n" + ex.Message +
                        "\n" + "מחסן:" + LastStoreKod + "תאריך:" + LastDateDoc + "\n\n");
                
            }
            // Moves the grouping on to the line that triggered this write.
            LastDateDoc = DateDoc;
            LastStoreKod = StoreKod;
            Total = 0;
            quantity = 0;
            Amountlines = 0;
        }
        #endregion
    }
}
