/*
 * Uploads one inventory count per file. The store code and count date come from the first 13
 * characters of the file name, each line gives an item and a quantity, and all parsed lines go out
 * in one Write_Inventory_Count call. Bad lines are skipped and recorded in errorsDocs, which is
 * appended to a .txt log in an ErrorMessage folder beside the file. A bad file name, a service
 * refusal or an exception each produce an UploadResult with IsErrorOccurred set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Uploader.BLL.Models;
using System.IO;


namespace Uploader.BLL.UploadFiles
{
    public class Inventory_Counts : Uploader
    {
        private int LastStoreKod = -1;
        private string LastDateDoc = "-1";
        #region מאפייני מסמך
        private string DateDoc = "";
        private int StoreKod = 0;
        private double Total = 0;
        private double quantity = 0;
        private int Amountlines = 0;
        private bool SwExsistDoc = false;
        /// <summary>
        /// Rebuilt at the start of each TransferFile, so errors from one file do not reach the next
        /// file's log.
        /// </summary>
        private StringBuilder errorsDocs = new StringBuilder();
        #endregion
        private global::Uploader.Inventory_CountsWS.BaseParams Inventory_prm;
        public Inventory_Counts(LkParam prm, string _folderName, int _interval)
            : base(prm, _folderName,_interval)
        {
        }
        public override UploadResult TransferFile(string filePath)
        {
            string strFilepath = "";
            #region create log
            strFilepath = Path.GetDirectoryName(filePath);
            strFilepath = Path.Combine(strFilepath, "ErrorMessage");
            Utils.CheckDirectory(strFilepath);
            strFilepath = Path.Combine(strFilepath, Path.GetFileName(filePath) + ".txt");
            // Opened in append mode, so repeated runs on a file of the same name add to one log.
            StreamWriter swLog = new StreamWriter(strFilepath, true);
            #endregion
            List<global::Uploader.Inventory_CountsWS.ClsInventory_Counts_Lines> lstItems = new List<global::Uploader.Inventory_CountsWS.ClsInventory_Counts_Lines>();
            errorsDocs = new StringBuilder();
            try
            {
                try
                {
                    // Reset on each call because these fields are shared instance state.
                    DateDoc = "";
                    StoreKod = 0;
                    string FileNm = Path.GetFileName(filePath);
                    long t = 0;
                    // The first 13 characters must form a whole number. For example, a name
                    // starting 0051234567890 gives store 5 from "005" and passes "1234567890" to
                    // Utils.SetDate. A name shorter than 13 characters throws in Substring and
                    // ends in the outer error result.
                    bool IsDate = long.TryParse(FileNm.Substring(0, 13), out t);
                    if (!IsDate)
                    {
                        errorsDocs.Append("שם קובץ לא תקין:" + "\n" + FileNm + "\n\n");
                    }
                    else
                    {
                        StoreKod = Convert.ToInt32(FileNm.Substring(0, 3));
                        // The fallback passed to Utils.SetDate is the current time in dd/MM/yyyy
                        // HH:mm form.
                        DateDoc = Utils.SetDate(FileNm.Substring(3, 10), DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
                        using (StreamReader sr = new StreamReader(filePath))
                        {
                            string line;
                            string[] fields;
                            while (!sr.EndOfStream) //read all file
                            {
                                line = sr.ReadLine();
                                // Each line is item,quantity; columns after the second are
                                // ignored.
                                fields = line.Split(',');
                                try
                                {
                                    // Split always returns at least one element, so this never
                                    // fires; a line with no comma fails on fields[1] and is caught
                                    // below.
                                    if (fields.Length < 1)
                                    {
                                        errorsDocs.Append("שורה לא תקינה:" + "\n" + line + "\n\n");
                                    }

                                    lstItems.Add(new global::Uploader.Inventory_CountsWS.ClsInventory_Counts_Lines
                                    {
                                        Item = fields[0],
                                        quantity = Convert.ToDouble(fields[1])
                                    });
                                }
                                catch (Exception ex)
                                {
                                    // A quantity that does not convert, or a missing second
                                    // column, ends up here. The line is dropped and the rest of
                                    // the file is still read.
                                    errorsDocs.Append("שורה שגויה:" + "\n" + line + "\n\n");
                                }
                            }
                        }

                        // A file with no valid lines sends nothing and, if its name was valid,
                        // still returns success.
                        if (lstItems.Count() > 0)
                        {
                            Inventory_prm = new global::Uploader.Inventory_CountsWS.BaseParams
                            {
                                Company = this.LkPrm.Company,
                                Lk = this.LkPrm.LkC,
                                SwSQL = this.LkPrm.SwSQL,
                                UserCounter = this.LkPrm.UserC,
                                Prt_Company = this.LkPrm.Prt_Company
                            };
                            global::Uploader.Inventory_CountsWS.ClsInventory_CountsDetails clsDoc = new global::Uploader.Inventory_CountsWS.ClsInventory_CountsDetails();
                            global::Uploader.Inventory_CountsWS.Inventory_Counts ws = new global::Uploader.Inventory_CountsWS.Inventory_Counts();
                            clsDoc.lstItems = lstItems.ToArray();
                            // The date is reformatted to MM/dd/yyyy HH:mm for the service, and
                            // Convert.ToDateTime reads DateDoc with the current culture.
                            clsDoc.CountDate = Convert.ToDateTime(DateDoc).ToString("MM/dd/yyyy HH:mm");

                            clsDoc.StoreID = StoreKod;
                            global::Uploader.Inventory_CountsWS.BaseResult res = ws.Write_Inventory_Count(clsDoc, Inventory_prm);
                            if (!res.IsSucces)
                            {
                                errorsDocs.Append("נפילה בקליטת מסמך ספירת מלאי:" + "\n" + res.ErrorMessage + "\n\n");
                                swLog.WriteLine("\n\nנפילות בקובץ" + filePath);
                                swLog.WriteLine(errorsDocs);
                                swLog.Close();
                                // This early return writes and closes the log itself, because it
                                // skips the shared logging below.
                                return new UploadResult { IsErrorOccurred = true, Message = res.ErrorMessage };

                            }

                        }
                    }
                    // The heading is written only when there are errors, but errorsDocs is always
                    // written, so an empty buffer adds a blank line.
                    if (!string.IsNullOrEmpty(errorsDocs.ToString())) swLog.WriteLine("\n\nנפילות בקובץ" + filePath);
                    swLog.WriteLine(errorsDocs);
                    swLog.Close();
                    // A file whose name gives no store and date was not uploaded.
                    if (!IsDate) return new UploadResult { IsErrorOccurred = true, Message = "שם קובץ לא תקין" };
                }
                catch (Exception ex)
                {
                    // Closed here too, so a failure does not leave the log file open.
                    swLog.Close();
                    string strDiv = "<br>";
                    throw new CustomException(" Err in Uploader.Inventory_Counts" + strDiv +
                                              " Company:" + LkPrm.Company + strDiv +
                                              " Lk:" + LkPrm.LkC + strDiv,
                                             ex);
                }
            }
            catch (CustomException ex)
            {
                // Unlike the download classes, this passes the CustomException message on to the
                // caller.
                return new UploadResult { IsErrorOccurred = true, Message = ex.Message };
            }
            // A successful result can still go with logged line errors, which only the log file
            // records.
            return new UploadResult { IsErrorOccurred = false };
        }
        private void writeDoc(List<global::Uploader.Inventory_CountsWS.ClsInventory_Counts_Lines> lstItems)
        {

        }
    }
}
